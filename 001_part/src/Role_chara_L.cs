/*
 * Spins the object 2 degrees about Y on every physics step.
 */
using UnityEngine;

public class Role_chara_L : MonoBehaviour {
	
	public virtual void FixedUpdate() {
 
    transform.Rotate (0,2,0 * Time.deltaTime);

	
	}
}
