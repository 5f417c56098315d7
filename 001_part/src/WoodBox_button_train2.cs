/*
 * Plays one of six inspector-assigned clips on request; BGMplay replaces the current clip, so a
 * sound already playing stops.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_button_train2 : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject button;
	public GameObject door;
	
	public WoodBox_button_train2()
	{
		BGM = new AudioClip[6];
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
