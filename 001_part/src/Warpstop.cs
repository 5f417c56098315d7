/*
 * When chara_miko2 enters, this starts the fade and stops player control. It then moves and turns
 * mainchara to warp and the Euler angles turn, fades back and shows a spoken line. Nothing in this
 * file turns control back on afterwards.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class Warpstop : MonoBehaviour
{
	public UILabel speaktext;
	public GameObject UIcamera;
	public GameObject mainchara;
	public GameObject speak;
	public GameObject clickstop;
	public Vector3 warp = new Vector3( 0, 0, 0 );
	public Vector3 turn = new Vector3( 0, 0, 0 );
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject itemselect;
	public GameObject giveup_icon;

	
	private IEnumerator OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko2" )
		{
			// Play(true) runs the tween forward; the character is moved only after the 0.5-second
			// wait, and Play(false) runs the tween back 0.1 seconds later.
			ef2 = fadein.GetComponent( typeof( TweenAlpha ) ) as TweenAlpha;
			ef2.Play( true );
			fadein.SetActive( true );
			CHARASTOP();
			yield return new WaitForSeconds( 0.5f );
			mainchara.transform.position = warp;
			mainchara.transform.rotation = Quaternion.Euler( turn );
			yield return new WaitForSeconds( 0.1f );
			ef2.Play( false );
			yield return new WaitForSeconds( 0.5f );
			mainchara.animation.CrossFade( "chara_miko@action01", 0.3f );
			// fadein is hidden 0.5 seconds after the reverse tween starts, 1.1 seconds after
			// entry, and the speech box then stays up.
			fadein.SetActive( false );
			speak.SetActive( true );
			speaktext.text = "\u3048\uff1f\u623b\u3055\u308c\u305f\uff1f\n\u3046\u3078\u30fc\u4e0d\u6c17\u5473\u306d\u3047\u2026\n\u307e\u2026\u4eca\u306f\u3053\u306e\u5148\u306b\u9032\u3081\u306a\u3044\u307f\u305f\u3044\u306d";
		}
	}

	
	/// <summary>
	/// Disables the puniCon on UIcamera, clears its flg and destroys its insObj and insObj2, then
	/// hides giveup_icon and itemselect, shows clickstop and sets mainchara to its idle clip.
	/// </summary>
	public void CHARASTOP()
	{
		( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).enabled = false;
		( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).flg = false;
		Destroy( ( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).insObj );
		Destroy( ( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).insObj2 );
		giveup_icon.SetActive( false );
		clickstop.SetActive( true );
		itemselect.SetActive( false );
		mainchara.animation.CrossFade( "chara_miko@idel", 0.3f );
	}

	
	public void Main()
	{
	}
}
