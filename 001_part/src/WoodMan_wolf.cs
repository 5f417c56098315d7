using UnityEngine;

[System.Serializable]
public class WoodMan_wolf : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject flagon;
	public GameObject flagoff;
	public GameObject nextoff;
	
	public WoodMan_wolf()
	{
		BGM = new AudioClip[6];
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		if (other.gameObject.name == "combat_col") {
			// This repeats every step while combat_col stays inside; the sound is only started
			// when it is not already playing.
			if (audioSource.clip != BGM[0] || !audioSource.isPlaying) {
				BGMplay( 0);
			}
			flagon.SetActive(true);
			flagoff.SetActive(false);
			nextoff.SetActive(false);
		}
	}
	
	public virtual void BGMplay( int BGMno )
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main()
	{
	
	}
}
