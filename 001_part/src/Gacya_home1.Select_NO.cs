/*
 * Cancels the quit prompt: plays clip 7, hides it, and unfreezes via SpeakFalse.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void Select_NO()
   {
      this.BGMplay(7);
      this.lastmessage.SetActive(false);
      this.SpeakFalse();
   }
}
