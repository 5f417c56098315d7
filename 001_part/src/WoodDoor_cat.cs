/*
 * Counts cat_col contacts in val. The first two contacts (val 0 to 1, then 1 to 2) hide catcol.
 * The third (val 2 to 3) waits 0.7 s, plays clip 0 and slides Door to a fixed position over 5 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WoodDoor_cat : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject Door;
	public GameObject catcol;
	public int val;
	
	public WoodDoor_cat()
	{
		BGM = new AudioClip[6];
	}
	
	public virtual System.Collections.IEnumerator OnTriggerStay( Collider other )
	{
		if (val == 2) {
			if (other.gameObject.name == "cat_col") {
				// val is moved to 3 before the yield, so later stay calls match no branch and the
				// door sequence runs only once.
				val = 3;
				yield return new WaitForSeconds(0.7f);
				BGMplay(0);
				iTween.MoveTo(Door, new Vector3( 54.941f, 0.754f, - 0.046f), 5.0f);
			}
		} else if (val == 1) {
			if (other.gameObject.name == "cat_col") {
				val = 2;
				catcol.SetActive(false);
			}
		} else {
			
			if (val == 0) {
				if (other.gameObject.name == "cat_col") {
					val = 1;
					catcol.SetActive(false);
				}
			}
		}
	}
	
	public virtual void BGMplay( int BGMno )
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main()
	{
		val = 0;
	}
}
