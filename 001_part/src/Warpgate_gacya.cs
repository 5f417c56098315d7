/*
 * Moves chara to warp whenever an object named chara_miko enters the trigger.
 */
using UnityEngine;
[System.Serializable]

public class Warpgate_gacya : MonoBehaviour
{
	public GameObject chara;
	public Vector3 warp = new Vector3( 0, 0, 0 );

	
	public void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko" )
		{
			chara.transform.position = warp;
		}
	}

	
	public void Main()
	{
	}
}
