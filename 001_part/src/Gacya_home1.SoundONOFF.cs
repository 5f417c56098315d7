/*
 * Toggles sound, with soundONOFF 0 meaning on and 1 meaning off.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void SoundONOFF()
   {
      // From on: store 1, mute and stop BGMONOFF, hide BGMBASE and show the off icon; otherwise
      // the reverse runs.
      if (StageSaveFlag.soundONOFF == 0) {
         StageSaveFlag.soundONOFF = 1;
         this.BGMONOFF.mute = true;
         this.BGMONOFF.Stop();
         this.BGMBASE.SetActive(false);
         this.BGMicon_onoff.spriteName = "icon_sound-";
         MonoBehaviour.print("off");
      } else {
         this.BGMBASE.SetActive(true);
         StageSaveFlag.soundONOFF = 0;
         this.BGMONOFF.mute = false;
         this.BGMONOFF.Play();
         this.BGMicon_onoff.spriteName = "icon_sound";
         MonoBehaviour.print("on");
      }
   }
}
