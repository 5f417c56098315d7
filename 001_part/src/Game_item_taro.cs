/*
 * Mirrors owned-item flags onto icon objects and shows one of six outfit objects for a single
 * slot, reapplying both every frame in Update. The equip_ methods only write equipitem, and Update
 * turns that into the active mk_ object on the next frame. Start picks outfit 0 before the first
 * Update, and stageselect loads the stage selection scene.
 */
using UnityEngine;

[System.Serializable]
public class Game_item_taro : MonoBehaviour {

	/// <summary>
	/// Update reads only indices 0 to 4, and each one drives the itemIcom entry with the same
	/// index, so those five icons must be assigned in the inspector.
	/// </summary>
	public bool[] item = new bool[9];	//所持アイテム管理フラグ
	public GameObject[] itemIcom = new GameObject[9];	
	/// <summary>
	/// Only indices 0 to 5 are used, one per mk_ object.
	/// </summary>
	public bool[] equipitem = new bool[10];
	public bool[] gameflag = new bool[12];

	public GameObject mk_00;
	public GameObject mk_01;
	public GameObject mk_02;
	public GameObject mk_03;
	public GameObject mk_04;
	public GameObject mk_05;

	public virtual void stageselect ()
	{
		Application.LoadLevel("stageselect");
	}

	/// <summary>
	/// Each equip_ method sets its own index and clears the other five, so the slot holds a single
	/// choice once any of them has run.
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
	
	// Use this for initialization
	public virtual void Start () {
		equipitem[0]=true;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Visibility is reapplied every frame, so a flag set by other code shows without any call
		// into this class.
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

		// The blocks run in order and each one rewrites all six objects, so if two flags were true
		// the later index wins. If none is true, the objects keep their current state.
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


	}
}
