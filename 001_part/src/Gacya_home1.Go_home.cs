/*
 * Home-button handler whose body is empty, so calling it changes nothing.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void Go_home()
   {
   }
}
