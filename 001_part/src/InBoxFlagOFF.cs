/*
 * Resets a puzzle when chara_miko2 enters. Gameflag 0 to 7 on Game_item_miko become false, and
 * only the first FlagBox object stays active.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFlagOFF : MonoBehaviour {
	
	public GameObject aa;
	public Game_item_miko js ;
	public GameObject[] FlagBox = new GameObject[3];
	
	public void Start () {
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko ;
	}
	
	/// <summary>
	/// Runs once per entry, not every step, so flags set later while the character stands here are
	/// kept until the next entry.
	/// </summary>
	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.name =="chara_miko2") {
			js.gameflag[0] = false ;
			js.gameflag[1] = false ;
			js.gameflag[2] = false ;
			js.gameflag[3] = false ;
			
			js.gameflag[4] = false ;
			js.gameflag[5] = false ;
			js.gameflag[6] = false ;
			js.gameflag[7] = false ;
			
			FlagBox[0].SetActive (true);
			FlagBox[1].SetActive (false);
			FlagBox[2].SetActive (false);
			FlagBox[3].SetActive (false);

			FlagBox[4].SetActive (false);
			FlagBox[5].SetActive (false);
			FlagBox[6].SetActive (false);
			FlagBox[7].SetActive (false);
		}
	}
		
	public void Main () {
}
}
