/*
 * Drives a six-slot version of the equipment screen. Update shows itemIcom[i] for each owned
 * item[i] (indices 0 to 4) and one mark from mk_00 to mk_05 for the equipped slot. equip_N sets
 * equipitem[N] true and clears the other five, and Start selects slot 0. Everything is re-read
 * each frame, so flag changes show on the next frame.
 */
using UnityEngine;

[System.Serializable]
public class Game_item_miko : MonoBehaviour
{
	public bool[] item = new bool[9];
	public GameObject[] itemIcom = new GameObject[9];
	/// <summary>
	/// Ten slots are allocated, but the code here reads and writes only 0 to 5. Slots 6 to 9 have
	/// no matching mark.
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
		Application.LoadLevel ("stageselect");
	}

	/// <summary>
	/// Clears slots 0 to 5 so only slot 0 stays selected. Slots 6 to 9 are not touched.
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
	/// Sets slot 0 without clearing the others, so a slot the inspector left true also stays set.
	/// </summary>
	public virtual void Start ()
	{
		equipitem[0]=true;
	}
		
	// Update is called once per frame
	public virtual void Update () {
		
		// Only icons 0 to 4 are synced; itemIcom entries 5 to 8 keep whatever state they have.
		if (item[0]) itemIcom[0].SetActive(true);
		else itemIcom[0].SetActive(false);
		if (item[1]) itemIcom[1].SetActive(true);
		else itemIcom[1].SetActive(false);
		if (item[2]) itemIcom[2].SetActive(true);
		else itemIcom[2].SetActive(false);
		if (item[3]) itemIcom[3].SetActive(true);
		else itemIcom[3].SetActive(false);
		if (item[4]) itemIcom[4].SetActive(true);
		else itemIcom[4].SetActive(false);

		
		
		// Blocks run in index order, so with several true flags the highest index decides the
		// mark. With none true, the marks stay unchanged.
		if (equipitem[0])
		{
			mk_00.SetActive(true);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
		}
		if (equipitem[1])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(true);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
		
		}
		if (equipitem[2])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(true);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
		}
		if (equipitem[3])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(true);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
		}
		if (equipitem[4])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(true);
			
			mk_05.SetActive(false);
		}
		if (equipitem[5])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(true);
		}
		
	}

	/// <summary>
	/// Empty; it does nothing when called.
	/// </summary>
	public virtual void Main () {
		
	}
}
