using UnityEngine;

public class Texchange_flag : MonoBehaviour {
	
	public Texture playerTexture;

	
	public GameObject aa;
	public Game_item_miko js;
	
	// Use this for initialization
	public virtual void Start () {
	js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	// One-way switch: once gameflag[5] is set the texture stays even if the flag is cleared.
	if(js.gameflag[5]) renderer.material.mainTexture = playerTexture;

	}
}
