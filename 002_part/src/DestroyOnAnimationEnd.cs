/*
 * Destroys its object once the target animation stops playing or its ActiveAnimation becomes
 * disabled, and raises onDestroy however the object is destroyed.
 */
using UnityEngine;

public class DestroyOnAnimationEnd : MonoBehaviour {

    public Animation target;

    private ActiveAnimation aa;

    public event System.Action onDestroy;

    void Start()
    {
        // Falls back to an Animation on this object; ActiveAnimation is then looked up on the
        // target's object.
        if (target == null)
        {
            target = GetComponent<Animation>();
        }

        if (target != null)
        {
            aa = target.GetComponent<ActiveAnimation>();
        }
    }
	// Update is called once per frame
	void Update () 
    { 
        if(target == null || target.isPlaying == false)
        {
            Destroy(this.gameObject);
        }

        if(aa != null && aa.enabled == false)
        {
            Destroy(this.gameObject);
        }
    }

    void OnDestroy()
    {
        if(onDestroy != null)
        {
            onDestroy();
        }
    }
}
