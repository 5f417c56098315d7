/*
 * Freezes the home scene for a dialogue or prompt: the end and move buttons show their off icons,
 * puniCon on UIcamera2 is disabled and its two spawned objects destroyed, the click blocker is
 * raised and mainchara returns to idle. SpeakFalse reverses every step.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void CHARASTOP()
   {
      this.ENDicon_on.SetActive(false);
      this.ENDicon_off.SetActive(true);
      this.MOVEicon_on.SetActive(false);
      this.MOVEicon_off.SetActive(true);
      ((puniCon) this.UIcamera2.GetComponent(typeof(puniCon))).enabled = false;
      ((puniCon) this.UIcamera2.GetComponent(typeof(puniCon))).flg = false;
      UnityEngine.Object.Destroy(((puniCon) this.UIcamera2.GetComponent(typeof(puniCon))).insObj);
      UnityEngine.Object.Destroy(((puniCon) this.UIcamera2.GetComponent(typeof(puniCon))).insObj2);
      this.clickstop.SetActive(true);
      this.mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
   }
}
