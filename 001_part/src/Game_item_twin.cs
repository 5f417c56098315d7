/*
 * Shows icons for ten owned-item flags and manages two independent outfit slots of six choices
 * each, reapplying all of them every frame in Update. Flags 0 to 5 of equipitem pick among mk_00
 * to mk_05, and flags 6 to 11 pick among mk_06 to mk_11. The equip_ methods only write these
 * flags, and Update turns them into active objects on the next frame. Start picks choice 0 of the
 * first slot only, and stageselect loads the stage selection scene.
 */
using UnityEngine;

[System.Serializable]
public class Game_item_twin : MonoBehaviour {

	/// <summary>
	/// Update reads all ten flags, and each one drives the itemIcom entry with the same index, so
	/// all ten icons must be assigned.
	/// </summary>
	public bool[] item = new bool[10];	//所持アイテム管理フラグ
	public GameObject[] itemIcom = new GameObject[10];	
	/// <summary>
	/// There are two groups of six: indices 0 to 5 for the first slot and 6 to 11 for the second.
	/// Each group has at most one true flag once its equip_ methods have run.
	/// </summary>
	public bool[] equipitem = new bool[12];
	public bool[] gameflag = new bool[12];
	
	public GameObject mk_00;
	public GameObject mk_01;
	public GameObject mk_02;
	public GameObject mk_03;
	public GameObject mk_04;
	public GameObject mk_05;
	public GameObject mk_06;
	public GameObject mk_07;
	public GameObject mk_08;
	public GameObject mk_09;
	public GameObject mk_10;
	public GameObject mk_11;

	public virtual void stageselect ()
	{
		Application.LoadLevel("stageselect");
	}

	/// <summary>
	/// equip_0 to equip_5 touch only the first group, so changing this slot leaves the second
	/// slot's choice as it is.
	/// </summary>
	public virtual void equip_0 ()
	{
		equipitem[0]=true;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
	}
	
	public virtual void equip_1 ()
	{
		equipitem[0]=false;
		equipitem[1]=true;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
	}
	
	public virtual void equip_2 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=true;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
	}
	
	public virtual void equip_3 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=true;
		equipitem[4]=false;
		equipitem[5]=false;
	}
	
	public virtual void equip_4 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=true;
		equipitem[5]=false;
	}
	
	public virtual void equip_5 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=true;
	}

	/// <summary>
	/// equip_6 to equip_11 touch only indices 6 to 11. For example, equip_8 leaves equipitem[2]
	/// true if it already was, so each slot keeps its own choice.
	/// </summary>
	public virtual void equip_6 ()
	{
		equipitem[6]=true;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
		equipitem[10]=false;
		equipitem[11]=false;
	}
	
	public virtual void equip_7 ()
	{
		equipitem[6]=false;
		equipitem[7]=true;
		equipitem[8]=false;
		equipitem[9]=false;
		equipitem[10]=false;
		equipitem[11]=false;
	}
	
	public virtual void equip_8 ()
	{
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=true;
		equipitem[9]=false;
		equipitem[10]=false;
		equipitem[11]=false;
	}
	
	public virtual void equip_9 ()
	{
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=true;
		equipitem[10]=false;
		equipitem[11]=false;
	}
	
	public virtual void equip_10 ()
	{
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
		equipitem[10]=true;
		equipitem[11]=false;
	}
	
	public virtual void equip_11 ()
	{
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
		equipitem[10]=false;
		equipitem[11]=true;
	}
	
	// Use this for initialization
	public virtual void Start () {
		// Only the first slot gets a default. Until one of equip_6 to equip_11 is called, no flag
		// in the second group is true, so mk_06 to mk_11 keep whatever active state the scene gave
		// them.
		equipitem[0]=true;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Icons are reapplied every frame, so flags set by other code show without any call into
		// this class.
		if (item [0] == true) {
			itemIcom[0].SetActive (true);
		}else{
			itemIcom[0].SetActive (false);
		}
		if (item [1] == true) {
			itemIcom[1].SetActive (true);
		}else{
			itemIcom[1].SetActive (false);
		}
		if (item [2] == true) {
			itemIcom[2].SetActive (true);
		}else{
			itemIcom[2].SetActive (false);
		}
		if (item [3] == true) {
			itemIcom[3].SetActive (true);
		}else{
			itemIcom[3].SetActive (false);
		}
		if (item [4] == true) {
			itemIcom[4].SetActive (true);
		}else{
			itemIcom[4].SetActive (false);
		}
		if (item [5] == true) {
			itemIcom[5].SetActive (true);
		}else{
			itemIcom[5].SetActive (false);
		}
		if (item [6] == true) {
			itemIcom[6].SetActive (true);
		}else{
			itemIcom[6].SetActive (false);
		}
		if (item [7] == true) {
			itemIcom[7].SetActive (true);
		}else{
			itemIcom[7].SetActive (false);
		}
		if (item [8] == true) {
			itemIcom[8].SetActive (true);
		}else{
			itemIcom[8].SetActive (false);
		}
		if (item [9] == true) {
			itemIcom[9].SetActive (true);
		}else{
			itemIcom[9].SetActive (false);
		}

		// Each block rewrites all six objects of its group, so if two flags in a group were true
		// the later index wins.
		if(equipitem[0] == true)
		{
			mk_00.SetActive(true);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
		}
		if(equipitem[1] == true)
		{
			mk_00.SetActive(false);
			mk_01.SetActive(true);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
		}
		if(equipitem[2] == true)
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(true);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
		}
		if(equipitem[3] == true)
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(true);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
		}
		if(equipitem[4] == true)
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(true);
			mk_05.SetActive(false);
		}
		if(equipitem[5] == true)
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(true);
		}


		// The second slot is handled the same way, independently of the first.
		if(equipitem[6] == true)
		{
			mk_06.SetActive(true);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
		}
		if(equipitem[7] == true)
		{
			mk_06.SetActive(false);
			mk_07.SetActive(true);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
		}
		if(equipitem[8] == true)
		{
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(true);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
		}
		if(equipitem[9] == true)
		{
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(true);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
		}
		if(equipitem[10] == true)
		{
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(true);
			mk_11.SetActive(false);
		}
		if(equipitem[11] == true)
		{
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(true);
		}

	}
}
