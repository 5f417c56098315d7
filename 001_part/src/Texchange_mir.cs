using UnityEngine;

public class Texchange_mir : MonoBehaviour {
	
	public Texture playerTexture1;
	
	// Use this for initialization
	public virtual void Start () {
	// Set once at start; nothing changes it afterwards.
	renderer.material.mainTexture = playerTexture1;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
