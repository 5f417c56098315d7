/*
 * Swaps audioSource2's clip to BGM2[BGMno] and restarts it.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void BGM2play(int BGMno)
   {
      this.audioSource2.clip = this.BGM2[BGMno];
      this.audioSource2.Play();
   }
}
