using UnityEngine;

public class OP : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
		// Having seen the opening is what Title and Click_Hint read as stage01 == 1.
		StageSaveFlag.stage01=1;
		Application.LoadLevel("stageselect");
	}
}
