/*
 * Deactivates its object disableTime seconds after every enable; an early disable cancels the
 * pending call.
 */
using UnityEngine;

public class DisableAtTime : MonoBehaviour
{
    public float disableTime;

    void OnEnable()
    {
        Invoke("Disable", disableTime);
    }

    void OnDisable()
    {
        CancelInvoke("Disable");
    }

    void Disable()
    {
        gameObject.SetActive(false);
    }
}
