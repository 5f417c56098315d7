/*
 * While wait_col stays in the trigger, sets gameflag[flagnum] and clears gameflag[flagnum0] in the
 * Game_item_miko fetched in Start, then opens the flower and hides its shine.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_flower : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject shine;
	public GameObject flower;
	public int flagnum;
	public int flagnum0;
	public GameObject aa;
	public Game_item_miko js;
	
	public WoodBox_flower()
	{
		BGM = new AudioClip[6];
		// Both indices start at 0, so unless the inspector changes them, gameflag[0] is set true
		// and at once set false again.
		flagnum = 0;
		flagnum0 = 0;
	}
	
	public virtual void Start()
	{
		js = (Game_item_miko) aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		if (other.gameObject.name == "wait_col") {
			js.gameflag[flagnum] = true;
			js.gameflag[flagnum0] = false;
			flower.animation.CrossFade("flower@open",0.3f);
			shine.SetActive(false);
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
