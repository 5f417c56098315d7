/*
 * Confirms quitting; Application.Quit has no effect inside the Unity editor.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void Select_OK()
   {
      Application.Quit();
   }
}
