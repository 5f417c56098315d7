/*
 * While wait_col stays in the trigger, this flower always opens, hides its shine and sets
 * gameflag[4]. Whether gameflag[1] is also set depends on gameflag[0], read from the
 * Game_item_miko fetched in Start.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_flower0 : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject shine;
	public GameObject flower;
	public GameObject aa;
	public Game_item_miko js;
	
	public WoodBox_flower0()
	{
		BGM = new AudioClip[6];
	}
	
	public virtual void Start()
	{
		js = (Game_item_miko) aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		if (other.gameObject.name == "wait_col") {
			// If gameflag[0] is already true, the chain moves on: flags {0} become {0, 1, 4}.
			// Otherwise only gameflag[4] is added, and gameflag[1], which WoodBox_flower1 checks,
			// stays unset.
			if (js.gameflag[0]) {
				js.gameflag[1] = true;
				js.gameflag[4] = true;
				flower.animation.CrossFade("flower@open",0.3f);
				shine.SetActive(false);
			} else {
				js.gameflag[4] = true;
				js.gameflag[0] = false;
				flower.animation.CrossFade("flower@open",0.3f);
				shine.SetActive(false);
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
	
	}
}
