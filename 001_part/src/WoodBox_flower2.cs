/*
 * The third link of the flower chain. On wait_col contact it opens the flower, hides its shine and
 * sets gameflag[6]. It sets gameflag[3] only if gameflag[2], set by WoodBox_flower1, is already
 * true.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_flower2 : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject shine;
	public GameObject flower;
	public GameObject aa;
	public Game_item_miko js;
	
	public WoodBox_flower2()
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
			// Out of order, this clears gameflag[0], the start of the chain, so WoodBox_flower0
			// and WoodBox_flower1 can no longer move it on from the beginning.
			if (js.gameflag[2]) {
				js.gameflag[3] = true;
				js.gameflag[6] = true;
				flower.animation.CrossFade("flower@open",0.3f);
				shine.SetActive(false);
			} else {
				js.gameflag[6] = true;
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
