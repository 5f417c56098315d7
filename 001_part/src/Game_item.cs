/*
 * Drives an equipment screen with two per-frame views: an icon for each owned item and a single
 * mark on the equipped slot. The state is two flag arrays. item[i] decides whether itemIcom[i] is
 * shown, and equipitem holds one true entry for the equipped slot. Each equip_N method rewrites
 * all ten equipitem slots so only slot N stays true. Start selects slot 0, and Update turns the
 * flags into active or inactive GameObjects every frame, so flag changes show on the next frame.
 * stageselect leaves for the stage select scene.
 */
using UnityEngine;

[System.Serializable]
public class Game_item : MonoBehaviour
{
	/// <summary>
	/// Ownership flags, one per icon. Update pairs item[i] with itemIcom[i] by index, and both
	/// arrays have 9 slots.
	/// </summary>
	public bool[] item = new bool[9];
	public GameObject[] itemIcom = new GameObject[9];
	/// <summary>
	/// Equipped-slot flags for slots 0 to 9, paired by index with mk_00 to mk_09. The equip_N
	/// methods keep exactly one of them true.
	/// </summary>
	public bool[] equipitem = new bool[10];
	public bool[] gameflag = new bool[12];
	
	/// <summary>
	/// Equip marks. When equipitem has exactly one true entry, Update shows exactly one of these.
	/// </summary>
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

	public virtual void stageselect ()
	{
		// Loads the scene named "stageselect" by name; the scene must be in the build settings.
		Application.LoadLevel ("stageselect");
	}

	/// <summary>
	/// Writes all ten slots explicitly, so the earlier choice is cleared whatever it was. For
	/// example, calling equip_0 after equip_7 leaves only equipitem[0] true, and mk_00 appears next
	/// frame.
	/// </summary>
	public virtual void equip_0 ()
	{
		equipitem[0]=true;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
		}

	public virtual void equip_1 ()
	{
		equipitem[0]=false;
		equipitem[1]=true;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
	}

	public virtual void equip_2 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=true;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
	}
	public virtual void equip_3 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=true;
		equipitem[4]=false;
		equipitem[5]=false;
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
	}

	public virtual void equip_4 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=true;
		equipitem[5]=false;
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
	}

	public virtual void equip_5 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=true;
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
	}

	public virtual void equip_6 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
		equipitem[6]=true;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=false;
	}	
	public virtual void equip_7 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
		equipitem[6]=false;
		equipitem[7]=true;
		equipitem[8]=false;
		equipitem[9]=false;
	}

	public virtual void equip_8 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=true;
		equipitem[9]=false;
	}
	
	public virtual void equip_9 ()
	{
		equipitem[0]=false;
		equipitem[1]=false;
		equipitem[2]=false;
		equipitem[3]=false;
		equipitem[4]=false;
		equipitem[5]=false;
		equipitem[6]=false;
		equipitem[7]=false;
		equipitem[8]=false;
		equipitem[9]=true;
	}

	/// <summary>
	/// Sets slot 0 without clearing the others. If the inspector left another slot true, both are
	/// set, and the later-index block in Update decides which mark shows.
	/// </summary>
	public virtual void Start ()
	{
		equipitem[0]=true;
	}
		
	// Update is called once per frame
	public virtual void Update () {
		
		// Icon visibility is rebuilt from item every frame. A null entry in itemIcom throws here
		// and stops the rest of this Update.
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
		if (item[5]) itemIcom[5].SetActive(true);
		else itemIcom[5].SetActive(false);
		if (item[6]) itemIcom[6].SetActive(true);
		else itemIcom[6].SetActive(false);
		if (item[7]) itemIcom[7].SetActive(true);
		else itemIcom[7].SetActive(false);
		if (item[8]) itemIcom[8].SetActive(true);
		else itemIcom[8].SetActive(false);
		
		
		// The ten blocks run in index order, and each sets every mark. If several flags are true,
		// the highest index wins: with equipitem[2] and equipitem[5] both true, mk_05 is shown. If
		// none is true, no block runs and the marks keep their last state.
		if (equipitem[0])
		{
			mk_00.SetActive(true);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			
			mk_08.SetActive(false);
			mk_09.SetActive(false);
		}
		if (equipitem[1])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(true);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);

			mk_08.SetActive(false);
			mk_09.SetActive(false);
		}
		if (equipitem[2])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(true);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			
			mk_08.SetActive(false);
			mk_09.SetActive(false);
		}
		if (equipitem[3])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(true);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			
			mk_08.SetActive(false);
			mk_09.SetActive(false);
		}
		if (equipitem[4])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(true);
			
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);

			mk_08.SetActive(false);
			mk_09.SetActive(false);
		}
		if (equipitem[5])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(true);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			
			mk_08.SetActive(false);
			mk_09.SetActive(false);
		}
		if (equipitem[6])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
			mk_06.SetActive(true);
			mk_07.SetActive(false);
			
			mk_08.SetActive(false);
			mk_09.SetActive(false);
		}
		
		if (equipitem[7])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(true);
			
			mk_08.SetActive(false);
			mk_09.SetActive(false);
		}
		if (equipitem[8])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			
			mk_08.SetActive(true);
			mk_09.SetActive(false);
		}
		if (equipitem[9])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);

			mk_08.SetActive(false);
			mk_09.SetActive(true);
		}
		
	}

	/// <summary>
	/// Empty; it does nothing when called.
	/// </summary>
	public virtual void Main () {
		
	}
}
