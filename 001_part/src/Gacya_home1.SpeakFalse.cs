/*
 * Ends a conversation and gives control back to the player by undoing CHARASTOP: the end and move
 * buttons show their active icons again, the click blocker is hidden and puniCon on UIcamera2 is
 * enabled. It then returns mainchara, and the character picked by chara_val, to an idle pose.
 * Update's dialogues, Select_NO and the MOVE coroutines all close through it.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void SpeakFalse()
   {
      // These icon states are the exact inverse of CHARASTOP, so the two methods must change
      // together.
      this.ENDicon_on.SetActive(true);
      this.ENDicon_off.SetActive(false);
      this.MOVEicon_on.SetActive(true);
      this.MOVEicon_off.SetActive(false);
      // Only the message text is cleared; nametext keeps the last name.
      this.speaktext.text = string.Empty;
      this.clickstop.SetActive(false);
      ((puniCon) this.UIcamera2.GetComponent(typeof(puniCon))).enabled = true;
      this.speak.SetActive(false);
      this.mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
      // chara_val is the chara slot Update recorded for the last speaker; it is not reset here, so
      // a later call replays the same idle. A value of 0 or above 25 matches no branch and only
      // mainchara is reset. Several slots reuse another character's clip, for example 2 and 6 both
      // sit as runaru, and slot 12 plays box@close to undo the box@open started in Update.
      // Example: chara_val 13 crossfades chara[13] to chara_minami@idel over 0.3 seconds.
      if (this.chara_val == 1) {
         this.chara[1].animation.CrossFade("chara_taromaru@idel", 0.3f);
      }
      if (this.chara_val == 2) {
         this.chara[2].animation.CrossFade("chara_runaru@sit", 0.3f);
      }
      if (this.chara_val == 3) {
         this.chara[3].animation.CrossFade("chara_bucyo@idel", 0.3f);
      }
      if (this.chara_val == 4) {
         this.chara[4].animation.CrossFade("chara_miwa@idel", 0.3f);
      }
      if (this.chara_val == 5) {
         this.chara[5].animation.CrossFade("chara_homare@idel", 0.3f);
      }
      if (this.chara_val == 6) {
         this.chara[6].animation.CrossFade("chara_runaru@sit", 0.3f);
      }
      if (this.chara_val == 7) {
         this.chara[7].animation.CrossFade("chara_miko@sit", 0.3f);
      }
      if (this.chara_val == 8) {
         this.chara[8].animation.CrossFade("chara_cat@idel", 0.3f);
      }
      if (this.chara_val == 9) {
         this.chara[9].animation.CrossFade("chara_cat@idel", 0.3f);
      }
      if (this.chara_val == 10) {
         this.chara[10].animation.CrossFade("chara_cat@idel", 0.3f);
      }
      if (this.chara_val == 11) {
         this.chara[11].animation.CrossFade("chara_cat@idel", 0.3f);
      }
      if (this.chara_val == 12) {
         this.chara[12].animation.CrossFade("box@close", 0.3f);
      }
      if (this.chara_val == 13) {
         this.chara[13].animation.CrossFade("chara_minami@idel", 0.3f);
      }
      if (this.chara_val == 14) {
         this.chara[14].animation.CrossFade("chara_takuto@idel", 0.3f);
      }
      if (this.chara_val == 15) {
         this.chara[15].animation.CrossFade("chara_lcium@idel", 0.3f);
      }
      if (this.chara_val == 16) {
         this.chara[16].animation.CrossFade("chara_nagara@idel", 0.3f);
      }
      if (this.chara_val == 17) {
         this.chara[17].animation.CrossFade("chara_taromaru@sit", 0.3f);
      }
      if (this.chara_val == 18) {
         this.chara[18].animation.CrossFade("chara_taromaru@sit", 0.3f);
      }
      if (this.chara_val == 19) {
         this.chara[19].animation.CrossFade("chara_runaru@idel", 0.3f);
      }
      if (this.chara_val == 20) {
         this.chara[20].animation.CrossFade("chara_bucyo@idel", 0.3f);
      }
      if (this.chara_val == 21) {
         this.chara[21].animation.CrossFade("chara_taromaru@sit", 0.3f);
      }
      if (this.chara_val == 22) {
         this.chara[22].animation.CrossFade("chara_minami@idel", 0.3f);
      }
      if (this.chara_val == 23) {
         this.chara[23].animation.CrossFade("chara_homare@idel", 0.3f);
      }
      if (this.chara_val == 24) {
         this.chara[24].animation.CrossFade("chara_kaicyo@idel", 0.3f);
      }
      if (this.chara_val == 25) {
         this.chara[25].animation.CrossFade("chara_takuto@idel", 0.3f);
      }
   }
}
