/*
 * When chara_miko2 or chara_taro2 enters, this moves chara to warp and activates darkout; both
 * names move the same chara.
 */
using UnityEngine;
[System.Serializable]

public class Warpgate_dark_in : MonoBehaviour
{
	public GameObject chara;
	public Vector3 warp = new Vector3( 0, 0, 0 );
	public GameObject darkout;

	
	public void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko2" )
		{
			chara.transform.position = warp;
			darkout.SetActive( true );
		}
		if( other.gameObject.name == "chara_taro2" )
		{
			chara.transform.position = warp;
			darkout.SetActive( true );
		}
	}

	
	public void Main()
	{
	}
}
