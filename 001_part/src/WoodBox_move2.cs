/*
 * The drop coroutine, which must be started with StartCoroutine, waits 0.5 s, then tweens obj
 * toward move over 0.5 s. It plays clip 0 after another 0.3 s, while the tween is still running.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WoodBox_move2 : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject obj;
	public Vector3 move;
	
	public WoodBox_move2()
	{
		BGM = new AudioClip[6];
		move = new Vector3( 0f, 0f, 0f );
	}
	
	public virtual void BGMplay( int BGMno )
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual System.Collections.IEnumerator drop()
	{
		yield return new WaitForSeconds(0.5f);
		// iTween.MoveTo uses move as a destination position, not an offset.
		iTween.MoveTo(obj, move, 0.5f);
		yield return new WaitForSeconds(0.3f);
		BGMplay(0);
	}
	
	public virtual void Main()
	{
	
	}
}
