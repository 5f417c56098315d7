using UnityEngine;

[System.Serializable]
public class darkroom : MonoBehaviour
{
	public GameObject black;
	public GameObject aa;
	public Game_item js;
	
	public virtual void Start()
	{
		js = (Game_item) aa.GetComponent(typeof(Game_item)) as Game_item;
	}
	
	public virtual void OnTriggerStay( Collider other )
	{
		// Item slot 4 lights the room: black shows only while it is not equipped. The trigger
		// reacts to chara_miko alone, as OnTriggerExit does.
		if (other.gameObject.name != "chara_miko") return;
		if (js.equipitem[4]) {
			black.SetActive(false);
		} else {
			black.SetActive(true);
		}
	}
	
	public virtual void OnTriggerExit( Collider other )
	{
		// Only chara_miko leaving clears the darkness; other colliders leaving leave it as it is.
		if (other.gameObject.name == "chara_miko") {
			black.SetActive(false);
		}
	}
	
	public virtual void Main()
	{
	
	}
}
