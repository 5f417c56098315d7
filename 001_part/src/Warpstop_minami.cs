/*
 * Runs two push-back sequences that share one trigger, one fade and one speech box. Entry by
 * chara_miko stops control through CHARASTOP and the puniCon on UIcamera; entry by chara_minami
 * uses CHARASTOP2 and the puniCon_minami on UIcamera2. In both, after a 0.5-second fade the
 * matching referenced character is set to warp with rotation turn. The fade reverses 0.1 seconds
 * later, and 0.5 seconds after that a reaction clip plays and the line appears. Both characters
 * land on the same warp and turn.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class Warpstop_minami : MonoBehaviour
{
	public UILabel speaktext;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject mainchara;
	public GameObject mainchara2;
	public GameObject speak;
	public GameObject clickstop;
	public GameObject clickstop2;
	public Vector3 warp = new Vector3( 0, 0, 0 );
	public Vector3 turn = new Vector3( 0, 0, 0 );
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject itemselect;
	public GameObject giveup_icon;
	public GameObject twitter_icon;
	public GameObject change_icon;

	
	private IEnumerator OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko" )
		{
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
			fadein.SetActive( false );
			speak.SetActive( true );
			speaktext.text = "\u3042\u3089\uff1f\u623b\u3055\u308c\u305f\uff1f\n\u6016\u30c3\u2026\u308f\u3051\u308f\u304b\u3093\u306a\u3044\u2026\n\u3068\u306b\u304b\u304f\u4eca\u306f\u3053\u306e\u5148\u306b\u9032\u3081\u306a\u3044\u307f\u305f\u3044\u306d";
		}
		// This is a separate if rather than an else; an object has one name, so at most one branch
		// runs per entry.
		if( other.gameObject.name == "chara_minami" )
		{
			ef2 = fadein.GetComponent( typeof( TweenAlpha ) ) as TweenAlpha;
			ef2.Play( true );
			fadein.SetActive( true );
			CHARASTOP2();
			yield return new WaitForSeconds( 0.5f );
			// The object moved is the mainchara2 field, not other.gameObject itself.
			mainchara2.transform.position = warp;
			mainchara2.transform.rotation = Quaternion.Euler( turn );
			yield return new WaitForSeconds( 0.1f );
			ef2.Play( false );
			yield return new WaitForSeconds( 0.5f );
			mainchara2.animation.CrossFade( "chara_minami@panic", 0.3f );
			fadein.SetActive( false );
			speak.SetActive( true );
			speaktext.text = "\u304a\u304a\u3046\uff01\u9032\u3081\u306a\u3044\u3063\u3059\n\u4eca\u307e\u3055\u306b\u4e0d\u601d\u8b70\u73fe\u8c61\u3092\u4f53\u9a13\u3057\u3066\u308b\u3063\u3059\uff01";
		}
	}

	
	/// <summary>
	/// Matches Warpstop's CHARASTOP and also hides twitter_icon and change_icon.
	/// </summary>
	public void CHARASTOP()
	{
		( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).enabled = false;
		( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).flg = false;
		Destroy( ( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).insObj );
		Destroy( ( UIcamera.GetComponent( typeof( puniCon ) ) as puniCon ).insObj2 );
		giveup_icon.SetActive( false );
		twitter_icon.SetActive( false );
		change_icon.SetActive( false );
		clickstop.SetActive( true );
		itemselect.SetActive( false );
		mainchara.animation.CrossFade( "chara_miko@idel", 0.3f );
	}

	
	/// <summary>
	/// Mirrors CHARASTOP for the second character: it disables puniCon_minami on UIcamera2, clears
	/// its flg and destroys insObj and insObj2. It then shows clickstop2 and plays
	/// chara_minami@idel; the three icons and itemselect are shared with CHARASTOP.
	/// </summary>
	public void CHARASTOP2()
	{
		( UIcamera2.GetComponent( typeof( puniCon_minami ) ) as puniCon_minami ).enabled = false;
		( UIcamera2.GetComponent( typeof( puniCon_minami ) ) as puniCon_minami ).flg = false;
		Destroy( ( UIcamera2.GetComponent( typeof( puniCon_minami ) ) as puniCon_minami ).insObj );
		Destroy( ( UIcamera2.GetComponent( typeof( puniCon_minami ) ) as puniCon_minami ).insObj2 );
		giveup_icon.SetActive( false );
		twitter_icon.SetActive( false );
		change_icon.SetActive( false );
		clickstop2.SetActive( true );
		itemselect.SetActive( false );
		mainchara2.animation.CrossFade( "chara_minami@idel", 0.3f );
	}

	
	public void Main()
	{
	}
}
