/*
 * Freezes the scene through CHARASTOP, shows the move prompt and plays clip 0.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void MOVE()
   {
      this.CHARASTOP();
      this.movemessage.SetActive(true);
      this.BGMplay(0);
   }
}
