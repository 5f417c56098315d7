/*
 * The shine coroutine fades the fadein2 overlay in and back out over about one second, then hides
 * it and plays clip 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WoodBox_sister2 : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject flagnone;
	public GameObject fadein2;
	public TweenAlpha ef3;
	
	public WoodBox_sister2()
	{
		BGM = new AudioClip[6];
	}
	
	public virtual void BGMplay( int BGMno )
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual System.Collections.IEnumerator shine()
	{
		ef3 = (TweenAlpha) fadein2.GetComponent(typeof(TweenAlpha));
		// Play(true) runs the TweenAlpha forward and Play(false) runs it in reverse, which gives
		// the fade-in and then the fade-out.
		ef3.Play(true);
		fadein2.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		ef3.Play(false);
		yield return new WaitForSeconds(0.5f);
		fadein2.SetActive(false);
		BGMplay(0);
	}
	
	public virtual void Main()
	{
	
	}
}
