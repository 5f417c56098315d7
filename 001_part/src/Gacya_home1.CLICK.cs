/*
 * Casts a ray from the main camera through the mouse position, up to 100 units, and returns the
 * hit collider's GameObject, or null on a miss.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual GameObject CLICK()
   {
      Ray ray;
      RaycastHit hit;
      ray = Camera.main.ScreenPointToRay(Input.mousePosition);
      return !Physics.Raycast(ray, out hit, 100f) ? null : hit.collider.gameObject;
   }
}
