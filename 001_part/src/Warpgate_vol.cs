/*
 * Each entry by chara_miko2 moves chara to warp and adds one to warpval. Once warpval is 3, the
 * next entry goes to warp2 and resets the count, so from 0 every fourth entry uses warp2.
 */
using UnityEngine;
[System.Serializable]

public class Warpgate_vol : MonoBehaviour
{
	public GameObject chara;
	public Vector3 warp = new Vector3( 0, 0, 0 );
	public Vector3 warp2 = new Vector3( 0, 0, 0 );
	public int warpval;

	
	public void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko2" )
		{
			if( warpval == 3 )
			{
				chara.transform.position = warp2;
				warpval = 0;
			}
			else
			{
				chara.transform.position = warp;
				warpval += 1;
			}
		}
	}

	
	public void Main()
	{
		warpval = 0;
	}
}
