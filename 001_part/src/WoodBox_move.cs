/*
 * Keeps a target object and a move vector, which is zero unless the inspector sets it, plus a
 * six-slot clip array that BGMplay plays by index.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_move : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject obj;
	public Vector3 move;
	
	public WoodBox_move()
	{
		BGM = new AudioClip[6];
		move = new Vector3( 0f, 0f, 0f );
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
