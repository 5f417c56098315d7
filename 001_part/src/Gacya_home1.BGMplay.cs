/*
 * Swaps audioSource's clip to BGM[BGMno] and restarts playback from the start.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void BGMplay(int BGMno)
   {
      this.audioSource.clip = this.BGM[BGMno];
      this.audioSource.Play();
   }
}
