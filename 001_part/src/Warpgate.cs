/*
 * Teleports one of four referenced characters to the shared point warp, chosen by the name of the
 * object that entered; the object moved is the matching field, not necessarily the collider
 * itself.
 */
using UnityEngine;
[System.Serializable]

public class Warpgate : MonoBehaviour
{
	public GameObject chara;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public Vector3 warp = new Vector3( 0, 0, 0 );

	
	public void OnTriggerEnter( Collider other )
	{
		if( other.gameObject.name == "chara_miko2" )
		{
			chara.transform.position = warp;
		}
		if( other.gameObject.name == "chara_taro2" )
		{
			chara1.transform.position = warp;
		}
		if( other.gameObject.name == "chara_neo" )
		{
			chara2.transform.position = warp;
		}
		if( other.gameObject.name == "chara_minami" )
		{
			chara3.transform.position = warp;
		}
	}

	
	public void Main()
	{
	}
}
