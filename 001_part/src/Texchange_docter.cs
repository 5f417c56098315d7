/*
 * Steps val through 1, 2, 3, 4 while the object overlaps docter_col. Update shows the matching
 * texture while equipitem[1] of aa's Game_item_miko is set, and playerTexture0 otherwise.
 */
using UnityEngine;
using System.Collections;

public class Texchange_docter : MonoBehaviour {
	
	public Texture playerTexture0;
	public Texture playerTexture1;
	public Texture playerTexture2;
	public Texture playerTexture3;
	public Texture playerTexture4;
	public int val;
	
	public GameObject aa;
	public Game_item_miko js;
	
	// Use this for initialization
	public virtual void Start () {
	js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(js.equipitem[1]){
		
		// A val outside 1 to 4, such as 0, matches no branch and leaves the current texture in
		// place.
		if(val==1)renderer.material.mainTexture = playerTexture1; else
		if(val==2)renderer.material.mainTexture = playerTexture2; else
		if(val==3)renderer.material.mainTexture = playerTexture3; else
		if(val==4)renderer.material.mainTexture = playerTexture4; 
		
		}else renderer.material.mainTexture = playerTexture0;
	}
	
	/// <summary>
	/// Unity starts this as a coroutine on each physics step the overlap lasts. Each run reads val
	/// before waiting 0.3 seconds, so all runs started while val is 1 set it to 2; val therefore
	/// advances roughly once every 0.3 seconds.
	/// </summary>
	public virtual IEnumerator OnTriggerStay(Collider other) {
		if(other.gameObject.name=="docter_col"){
			if(val==4){
				yield return new WaitForSeconds(0.3f);
				val=1;
				yield break;
			}
			if(val==3){
				yield return new WaitForSeconds(0.3f);
				val=4;
				yield break;
			}
			if(val==2){
				yield return new WaitForSeconds(0.3f);
				val=3;
				yield break;
			}
			if(val==1){
				yield return new WaitForSeconds(0.3f);
				val=2;
				yield break;
			}
		}
	}
	
	public virtual void Main () {
	val=1;
	}
}
