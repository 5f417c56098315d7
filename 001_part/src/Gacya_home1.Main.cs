/*
 * Resets chara_val and e_num to zero, clearing the last-speaker slot and outfit choice.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void Main()
   {
      this.chara_val = 0;
      this.e_num = 0;
   }
}
