/*
 * Destroys its object once the particle system has passed its duration with no live particles, or
 * after thirty seconds regardless.
 */
using UnityEngine;

public class DestroyOnParticleEnd : MonoBehaviour {

	private const float timeout = 30;
	public ParticleSystem particle;

	private float time;

	// Use this for initialization
	void Start () 
    {
        if (particle == null)
        {
            particle = GetComponentInChildren<ParticleSystem>();
        }

        if (particle == null)
        {
            // Removes only this component, not the object, when no particle system is found.
            Destroy(this);
        }

		time = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(particle == null || ( particle.time >= particle.duration && 0 >= particle.particleCount))
        {
            Destroy(this.gameObject);
        }

		if(time + timeout < Time.time)
		{
			Destroy(this.gameObject);
		}
	}
}
