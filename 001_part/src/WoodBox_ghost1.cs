/*
 * At Start, stores the Game_item_twin component of aa in js, next to an inspector-set num; no
 * other logic runs here.
 */
using UnityEngine;

[System.Serializable]
public class WoodBox_ghost1 : MonoBehaviour
{
	public GameObject aa;
	public Game_item_twin js;
	public int num;
	
	public virtual void Start()
	{
		js = (Game_item_twin) aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	
	public virtual void Main()
	{
	
	}
}
