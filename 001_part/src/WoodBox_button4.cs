/*
 * Keeps scene references for a button puzzle and plays a clip by index. Start stores the
 * Game_item_twin component found on aa in js. BGMplay swaps in the chosen clip and plays it.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_button4 : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject box;
	public GameObject giveup_icon;
	public GameObject action_icon;
	public GameObject twitter_icon;
	public GameObject change_icon;
	public GameObject UIcamera2_miko;
	public GameObject clickstop_miko;
	public GameObject itemselect_miko;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject aa;
	public Game_item_twin js;
	
	public WoodBox_button4()
	{
		BGM = new AudioClip[6];
	}
	
	public virtual void Start()
	{
		// The lookup runs only once, in Start, so js stays null if aa has no Game_item_twin at
		// that moment.
		js = (Game_item_twin) aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	
	public virtual void BGMplay( int BGMno )
	{
		// BGMno must be 0 to 5, since the array holds six slots; any other index throws.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main()
	{
	
	}
}
