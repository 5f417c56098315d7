/*
 * This follows the same game-over flow as WarpGameover, with no item check: any entry by
 * chara_miko stops control, shows door and a spoken line, and repeats a sound cue. It then fades,
 * shows the game-over screen and loads stageselect. Music indices used are 3, 2 and 1.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class WarpGameover1 : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public UILabel speaktext;
	public GameObject mainchara;
	public GameObject UIcamera;
	public GameObject aa;
	public Game_item js;
	public GameObject speak;
	public GameObject flame01;
	public GameObject flame02;
	public GameObject cicon;
	public GameObject clickstop;
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject itemselect;
	public GameObject gameover;
	public GameObject giveup_icon;
	public GameObject door;

	
	public void Start()
	{
		js = aa.GetComponent(typeof(Game_item)) as Game_item;
	}

	
	/// <summary>
	/// From entry to scene load takes 1.5 + 0.5 × 3 + 1 + 3 = 7 seconds.
	/// </summary>
	private IEnumerator OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko" )
		{
			CHARASTOP();
			BGMplay( 3 );
			speak.SetActive( true );
			door.SetActive( true );
			flame01.SetActive( true );
			flame02.SetActive( false );
			cicon.SetActive( false );
			speaktext.text = "\u3048\uff01\uff1f\u30c9\u30a2\u304c\u2026\uff01\uff1f\n\u3061\u3087\u2026\u3061\u3087\u3063\u3068\uff01\uff1f\u51fa\u3057\u306a\u3055\u3044\u3088\u30fc\uff01";
			yield return new WaitForSeconds( 1.5f );
			BGMplay( 2 );
			yield return new WaitForSeconds( 0.5f );
			// Each BGMplay(2) reassigns clip 2 and restarts it, so the cue sounds three times, 0.5
			// seconds apart, before the fade.
			BGMplay( 2 );
			yield return new WaitForSeconds( 0.5f );
			BGMplay( 2 );
			yield return new WaitForSeconds( 0.5f );
			ef2 = fadein.GetComponent( typeof( TweenAlpha ) ) as TweenAlpha;
			ef2.Play( true );
			fadein.SetActive( true );
			// The game-over screen appears one second after the fade starts, longer than the 0.5
			// seconds in WarpGameover.
			yield return new WaitForSeconds( 1 );
			speak.SetActive( false );
			gameover.SetActive( true );
			BGMplay( 1 );
			yield return new WaitForSeconds( 3 );
			Application.LoadLevel( "stageselect" );
		}
	}

	
	/// <summary>
	/// Disables the puniCon on UIcamera, clears its flg and destroys its insObj and insObj2, then
	/// shows clickstop, hides giveup_icon and itemselect, and sets mainchara to its idle clip.
	/// </summary>
	public void CHARASTOP()
	{
		( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).enabled = false;
		( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).flg = false;
		Destroy( ( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).insObj );
		Destroy( ( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).insObj2 );
		clickstop.SetActive( true );
		giveup_icon.SetActive( false );
		itemselect.SetActive( false );
		mainchara.animation.CrossFade( "chara_miko@idel", 0.3f );
	}

	
	public void BGMplay( int BGMno )
	{
		audioSource.clip = BGM[ BGMno ];
		audioSource.Play();
	}

	
	public void Main()
	{
	}
}
