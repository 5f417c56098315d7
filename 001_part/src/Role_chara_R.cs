/*
 * Spins the object 2 degrees the other way about Y on every physics step.
 */
using UnityEngine;

public class Role_chara_R : MonoBehaviour {
	
	public virtual void FixedUpdate() {
 
    transform.Rotate (0,-2,0 * Time.deltaTime);

	
	}
}
