/*
 * Coroutine that plays clip 0, waits 0.2 seconds, then loads Gacya_gacya; start it with
 * StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual IEnumerator Go_gacya()
   {
      this.BGMplay(0);
      yield return new WaitForSeconds(0.2f);
      Application.LoadLevel("Gacya_gacya");
   }
}
