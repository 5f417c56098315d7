/*
 * Moves chara to warp when chara_miko enters and chara2 to the same point when chara_minami
 * enters; other names are ignored.
 */
using UnityEngine;
[System.Serializable]

public class Warpgate_minami : MonoBehaviour
{
	public GameObject chara;
	public GameObject chara2;
	public Vector3 warp = new Vector3( 0, 0, 0 );

	
	public void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko" )
		{
			chara.transform.position = warp;
		}
		if( other.gameObject.name == "chara_minami" )
		{
			chara2.transform.position = warp;
		}
	}

	
	public void Main()
	{
	}
}
