/*
 * Destroys its object destroyTime seconds after Start, or as soon as the component is disabled.
 */
using UnityEngine;
using System.Collections;

public class DestroyAtTime : MonoBehaviour
{
    public float destroyTime;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(destroyTime);
        Destroy(this.gameObject);
    }

    void OnDisable()
    {
        Destroy(this.gameObject);
    }

}
