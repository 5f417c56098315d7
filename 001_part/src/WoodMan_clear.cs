/*
 * Sets gameflag[5] in the Game_item_miko found on aa, stored in Start, while combat_col stays in
 * this trigger. The write repeats every physics step but gives the same result each time.
 */
using UnityEngine;

[System.Serializable]
public class WoodMan_clear : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject aa;
	public Game_item_miko js;
	
	public WoodMan_clear()
	{
		BGM = new AudioClip[6];
	}
	
	public virtual void Start()
	{
		js = (Game_item_miko) aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		if (other.gameObject.name == "combat_col") {
			js.gameflag[5] = true;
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
