using UnityEngine;

[System.Serializable]
public class WoodBox_flag : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject flag;
	
	public WoodBox_flag()
	{
		BGM = new AudioClip[6];
	}
	
	/// <summary>
	/// OnTriggerStay fires every physics step while china_col stays inside, so the sound is only
	/// started when it is not already playing.
	/// </summary>
	public virtual void OnTriggerStay( Collider other )
	{
		if (other.gameObject.name == "china_col") {
			if (audioSource.clip != BGM[0] || !audioSource.isPlaying) {
				BGMplay ( 0);
			}
			flag.SetActive(true);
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
