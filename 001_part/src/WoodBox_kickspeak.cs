/*
 * When china_col stays in the trigger, freezes player control and shows the speech bubble with the
 * inspector-set serifu text.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_kickspeak : MonoBehaviour
{
	public UILabel speaktext;
	public GameObject UIcamera;
	public GameObject mainchara;
	public GameObject speak;
	public GameObject clickstop;
	public GameObject itemselect;
	public GameObject giveup_icon;
	public GameObject action_icon;
	public GameObject twitter_icon;
	public string serifu;
	public AudioClip[] BGM;
	public AudioSource audioSource;
	
	public WoodBox_kickspeak()
	{
		BGM = new AudioClip[6];
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		if (other.gameObject.name == "china_col") {
			CHARASTOP();
			speak.SetActive(true);
			speaktext.text = serifu;
		}
	}
	
	public virtual void BGMplay( int BGMno )
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Turns off the puniCon joystick on UIcamera, hides the action icons and item select, shows
	/// the click blocker and puts mainchara into idle.
	/// </summary>
	public virtual void CHARASTOP()
	{
		((puniCon) UIcamera.GetComponent(typeof(puniCon))).enabled = false;
		((puniCon) UIcamera.GetComponent(typeof(puniCon))).flg = false;
		// Once puniCon is disabled, its Update no longer runs, so its two drag markers are
		// destroyed here as they would be on release.
		Destroy(((puniCon) UIcamera.GetComponent(typeof(puniCon))).insObj);
		Destroy(((puniCon) UIcamera.GetComponent(typeof(puniCon))).insObj2);
		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
	}
	
	public virtual void Main()
	{
	
	}
}
