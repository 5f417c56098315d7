using UnityEngine;

public class Texchange_flag2 : MonoBehaviour {
	
	public Texture playerTexture;

	
	public GameObject aa;
	public Game_item_miko js;
	
	// Use this for initialization
	public virtual void Start () {
	js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	// One-way switch on gameflag[13], as in Texchange_flag.
	if(js.gameflag[13]) renderer.material.mainTexture = playerTexture;

	}
}
