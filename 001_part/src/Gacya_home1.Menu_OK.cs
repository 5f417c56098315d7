/*
 * Freezes the scene, opens the quit prompt, saves GacyaFlag.money to PlayerPrefs and plays clip 0.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void Shutdown()
   {
      this.CHARASTOP();
      this.lastmessage.SetActive(true);
      PlayerPrefs.SetInt("「金」", GacyaFlag.money);
      this.BGMplay(0);
   }
}
