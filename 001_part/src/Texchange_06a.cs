/*
 * Each frame, picks this renderer's main texture from gameflag slots 0 to 4 of aa's Game_item;
 * slot n gives playerTexture n+1.
 */
using UnityEngine;

public class Texchange_06a : MonoBehaviour {
	
	public Texture playerTexture1;
	public Texture playerTexture2;
	public Texture playerTexture3;
	public Texture playerTexture4;
	public Texture playerTexture5;
	
	public GameObject aa;
	public Game_item js;
	
	// Use this for initialization
	public virtual void Start () {
	js = aa.GetComponent(typeof(Game_item)) as Game_item;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	// Later checks overwrite earlier ones, so the highest set flag wins; with no flag set the
	// texture is left unchanged.
	if(js.gameflag[0]) renderer.material.mainTexture = playerTexture1;
	if(js.gameflag[1]) renderer.material.mainTexture = playerTexture2;
	if(js.gameflag[2]) renderer.material.mainTexture = playerTexture3;
	if(js.gameflag[3]) renderer.material.mainTexture = playerTexture4;
	if(js.gameflag[4]) renderer.material.mainTexture = playerTexture5;
	
	}
}
