/*
 * While sister_col stays in the trigger, shows flag and hides flagnone, darkoff1 and darkoff2.
 * Repeating this on every physics step only sets the same states again.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_sister : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject flag;
	public GameObject flagnone;
	public GameObject darkoff1;
	public GameObject darkoff2;
	
	public WoodBox_sister()
	{
		BGM = new AudioClip[6];
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		if (other.gameObject.name == "sister_col") {
			flag.SetActive(true);
			flagnone.SetActive(false);
			darkoff1.SetActive(false);
			darkoff2.SetActive(false);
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
