/// <summary>
/// Shio's way: sets flag 1 while chara_miko2 stands in the zone holding item 4.
/// </summary>
[System.Serializable]
public class sioway_OPEN : UnityEngine.MonoBehaviour {
	
	public UnityEngine.GameObject aa;
	public Game_item_twin js;
	
	public virtual   void  Start (){
		// aa must carry a Game_item_twin, because every trigger callback reads js.
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
		
	
	
	}
	
	public virtual   void  OnTriggerStay (UnityEngine.Collider other){
		
		// Flag 1 is set only while chara_miko2 stands in the zone holding item 4.
		if(other.gameObject.name == "chara_miko2"){
		
			//The Flag 1st
			if(js.equipitem[4] ){
			
				js.gameflag[1] = true;
			}else{
				js.gameflag[1] = false;
			}
			
			
			}else{
			// Any other collider staying in the zone leaves the flag as it is.
			}
	
	
	
	}
  
  public virtual   void  OnTriggerExit (UnityEngine.Collider other){
  
  if(other.gameObject.name == "chara_miko2"){
  
  	// Leaving the zone always clears flag 1.
  	js.gameflag[1] = false;
  	}
  
  
  
  }
}
