using UnityEngine;

public class Texchange_train : MonoBehaviour {
	
	public Texture playerTexture1;
	public Texture playerTexture2;
	
	public GameObject aa;
	public Game_item_miko js;
	
	// Use this for initialization
	public virtual void Start () {
	js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	// Item 1 equipped selects texture 2, otherwise texture 1, checked every frame.
	if(js.equipitem[1]) renderer.material.mainTexture = playerTexture2; else renderer.material.mainTexture = playerTexture1;
	}
}
