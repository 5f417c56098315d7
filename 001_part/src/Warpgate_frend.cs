/*
 * Like Warpgate, this moves the character field that matches the entering object's name, but
 * chara3, moved for chara_minami, goes to warp2 while the other three share warp. Names that match
 * none are ignored.
 */
using UnityEngine;
[System.Serializable]

public class Warpgate_frend : MonoBehaviour
{
	public GameObject chara;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public Vector3 warp = new Vector3( 0, 0, 0 );
	public Vector3 warp2 = new Vector3( 0, 0, 0 );

	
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
			chara3.transform.position = warp2;
		}
	}

	
	public void Main()
	{
	}
}
