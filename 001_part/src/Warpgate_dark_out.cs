/*
 * This is the counterpart of Warpgate_dark_in: on entry by chara_miko2 or chara_taro2 it moves
 * chara to warp and deactivates darkout. Both names move the single chara field.
 */
using UnityEngine;
[System.Serializable]

public class Warpgate_dark_out : MonoBehaviour
{
	public GameObject chara;
	public Vector3 warp = new Vector3( 0, 0, 0 );
	public GameObject darkout;

	
	public void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko2" )
		{
			chara.transform.position = warp;
			darkout.SetActive( false );
		}
		if( other.gameObject.name == "chara_taro2" )
		{
			chara.transform.position = warp;
			darkout.SetActive( false );
		}
	}

	
	public void Main()
	{
	}
}
