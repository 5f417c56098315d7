/*
 * Each frame, picks this renderer's main texture from equipitem slots 0 to 4 of aa's Game_item.
 */
using UnityEngine;

public class Texchange : MonoBehaviour {
	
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
	
	// The checks run in order and never stop early, so the highest set slot wins. With slots 0 and
	// 3 both set, playerTexture1 ends up applied.
	if(js.equipitem[0]) renderer.material.mainTexture = playerTexture3;
	if(js.equipitem[1]) renderer.material.mainTexture = playerTexture5;
	if(js.equipitem[2]) renderer.material.mainTexture = playerTexture4;
	if(js.equipitem[3]) renderer.material.mainTexture = playerTexture1;
	if(js.equipitem[4]) renderer.material.mainTexture = playerTexture2;
	
	}
	
	
	
}
