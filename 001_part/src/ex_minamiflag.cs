/*
 * At Start, stores the Game_item_miko component of aa in js; nothing else runs.
 */
using UnityEngine;

[System.Serializable]
public class ex_minamiflag : MonoBehaviour
{
	public GameObject aa;
	public Game_item_miko js;
	
	public virtual void Start()
	{
		js = (Game_item_miko) aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	public virtual void Main()
	{
	
	}
}
