/*
 * Sets the home scene up from saved progress. It may pick the alternate outfit, starts or silences
 * audioSource2 from the shared sound setting, and shows each character whose GacyaFlag entry is 1
 * or more. e_num chooses which of two rosters is checked; the remaining slots keep the active
 * state the scene gave them.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void Start()
   {
      // With int bounds Random.Range excludes the upper bound, so e_num becomes 0 or 1 with even
      // odds; when G_09 is below 1, e_num keeps its current value.
      if (GacyaFlag.G_09 >= 1) {
         this.e_num = UnityEngine.Random.Range(0, 2);
      }
      // soundONOFF 0 means sound on and 1 means off; any other value touches neither BGMBOX nor
      // audioSource2.
      if (StageSaveFlag.soundONOFF == 0) {
         this.BGMBOX.SetActive(true);
         this.audioSource2.mute = false;
         this.audioSource2.Play();
      }
      if (StageSaveFlag.soundONOFF == 1) {
         this.audioSource2.mute = true;
         this.audioSource2.Stop();
         this.BGMBOX.SetActive(false);
      }
      // e_num 1 hides both mainchara_body parts, shows both mainchara2_body parts and checks slots
      // 18 to 25. Example: G_09 is 2 and Range returns 1, so chara[18] appears only if G_10 is at
      // least 1.
      if (this.e_num == 1) {
         this.mainchara_body[0].SetActive(false);
         this.mainchara_body[1].SetActive(false);
         this.mainchara2_body[0].SetActive(true);
         this.mainchara2_body[1].SetActive(true);
         if (GacyaFlag.G_10 >= 1) {
            this.chara[18].SetActive(true);
         }
         if (GacyaFlag.G_11 >= 1) {
            this.chara[19].SetActive(true);
         }
         if (GacyaFlag.G_12 >= 1) {
            this.chara[20].SetActive(true);
         }
         if (GacyaFlag.G_13 >= 1) {
            this.chara[21].SetActive(true);
         }
         if (GacyaFlag.G_39 >= 1) {
            this.chara[22].SetActive(true);
         }
         if (GacyaFlag.G_14 >= 1) {
            this.chara[23].SetActive(true);
         }
         if (GacyaFlag.G_15 >= 1) {
            this.chara[24].SetActive(true);
         }
         if (GacyaFlag.G_40 >= 1) {
            this.chara[25].SetActive(true);
         }
      } else {
         // Any e_num other than 1 keeps the default body and checks slots 1 to 6, 13 and 14.
         if (GacyaFlag.G_02 >= 1) {
            this.chara[1].SetActive(true);
         }
         if (GacyaFlag.G_03 >= 1) {
            this.chara[2].SetActive(true);
         }
         if (GacyaFlag.G_04 >= 1) {
            this.chara[3].SetActive(true);
         }
         if (GacyaFlag.G_05 >= 1) {
            this.chara[4].SetActive(true);
         }
         if (GacyaFlag.G_06 >= 1) {
            this.chara[5].SetActive(true);
         }
         if (GacyaFlag.G_07 >= 1) {
            this.chara[6].SetActive(true);
         }
         if (GacyaFlag.G_37 >= 1) {
            this.chara[13].SetActive(true);
         }
         if (GacyaFlag.G_38 >= 1) {
            this.chara[14].SetActive(true);
         }
      }
      // Slots 7 to 12 and 15 to 17 do not depend on e_num and are checked on every start.
      if (GacyaFlag.G_08 >= 1) {
         this.chara[7].SetActive(true);
      }
      if (GacyaFlag.G_16 >= 1) {
         this.chara[8].SetActive(true);
      }
      if (GacyaFlag.G_17 >= 1) {
         this.chara[9].SetActive(true);
      }
      if (GacyaFlag.G_18 >= 1) {
         this.chara[10].SetActive(true);
      }
      if (GacyaFlag.G_19 >= 1) {
         this.chara[11].SetActive(true);
      }
      if (GacyaFlag.G_20 >= 1) {
         this.chara[12].SetActive(true);
      }
      if (GacyaFlag.G_51 >= 1) {
         this.chara[15].SetActive(true);
      }
      if (GacyaFlag.G_52 >= 1) {
         this.chara[16].SetActive(true);
      }
      if (GacyaFlag.G_55 >= 1) {
         this.chara[17].SetActive(true);
      }
   }
}
