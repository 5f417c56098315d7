/*
 * When an object named chara_miko enters the trigger, this script stops player control and plays a
 * collapse with a spoken line and music cues. It then fades to the game-over screen and loads the
 * stageselect scene. The item check reads the Game_item component that Start takes from aa, so
 * Start must run before any entry is handled.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class WarpGameover : MonoBehaviour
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

	
	public void Start()
	{
		js = aa.GetComponent(typeof(Game_item)) as Game_item;
	}

	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so each WaitForSeconds pauses only
	/// this sequence; from entry to scene load takes 2 + 2 + 0.5 + 3 = 7.5 seconds.
	/// </summary>
	private IEnumerator OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko" )
		{
			// If slot 7 of equipitem is set, the sequence ends here and player control is left as
			// it was.
			if( js.equipitem[7] )
			{
				yield break;
			}
			// Control is stopped first, so no input reaches the character during the collapse.
			CHARASTOP();
			BGMplay( 0 );
			speak.SetActive( true );
			flame01.SetActive( true );
			flame02.SetActive( false );
			cicon.SetActive( false );
			speaktext.text = "\u3046\uff01\u2026\u306a\u3093\u304b\u2026\u82e6\u3057\u3044\n\u3082\u2026\u3082\u3046\u30c0\u30e1\u2026";
			mainchara.animation.CrossFade( "chara_miko@down01", 0.3f );
			yield return new WaitForSeconds( 2 );
			mainchara.animation.CrossFade( "chara_miko@down02", 0.3f );
			BGMplay( 2 );
			yield return new WaitForSeconds( 2 );
			// ef2 is fetched from fadein each time, replacing any inspector value.
			ef2 = fadein.GetComponent( typeof( TweenAlpha ) ) as TweenAlpha;
			ef2.Play( true );
			fadein.SetActive( true );
			yield return new WaitForSeconds( 0.5f );
			speak.SetActive( false );
			gameover.SetActive( true );
			BGMplay( 1 );
			yield return new WaitForSeconds( 3 );
			Application.LoadLevel( "stageselect" );
		}
	}

	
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
		// Assigning the clip and calling Play restarts playback from the start; BGMno must be
		// below the array length, six by default, and this file uses 0, 1 and 2.
		audioSource.clip = BGM[ BGMno ];
		audioSource.Play();
	}

	
	public void Main()
	{
	}
}
