/*
 * Declares the home screen's serialized scene references and the state its partial methods share.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable()]
public partial class Gacya_home1 : MonoBehaviour
{
   public AudioClip[] BGM;

   public AudioSource audioSource;

   public AudioClip[] BGM2;

   public AudioSource audioSource2;

   public GameObject BGMBOX;

   public GameObject lastmessage;

   public GameObject movemessage;
         
   public UISprite BGMicon_onoff;

   public AudioSource BGMONOFF;

   public GameObject BGMBASE;

   public GameObject MOVEicon_on;

   public GameObject MOVEicon_off;

   public GameObject ENDicon_on;

   public GameObject ENDicon_off;      

   public UILabel Moneytext;

   public UILabel speaktext;

   public UILabel nametext;

   public GameObject speak;

   public GameObject flame;

   public GameObject UIcamera;

   public GameObject UIcamera2;

   public GameObject InsPoint01;

   public GameObject InsPoint03;

   public GameObject InsPoint05;

   public GameObject EfePoint01;

   public GameObject EfePoint03;

   public GameObject EfePoint05;

   public GameObject[] chara;

   /// <summary>
   /// Chara slot of the character last spoken to, written by Update and read by SpeakFalse.
   /// </summary>
   public int chara_val;

   /// <summary>
   /// Outfit choice: 1 makes Start use the alternate body and roster.
   /// </summary>
   public int e_num;

   public GameObject clickstop;

   public GameObject mainchara;

   public GameObject[] mainchara_body;

   public GameObject[] mainchara2_body;

   public GameObject fadein;

   public TweenAlpha ef2;

   /// <summary>
   /// Object hit by the latest click in Update.
   /// </summary>
   public GameObject sc;

   /// <summary>
   /// Default array sizes; Unity replaces serialized arrays with the values saved in the scene.
   /// </summary>
   public Gacya_home1()
   {
      this.BGM = new AudioClip[6];
      this.BGM2 = new AudioClip[3];
      this.chara = new GameObject[3];
      this.mainchara_body = new GameObject[2];
      this.mainchara2_body = new GameObject[2];
   }
}
