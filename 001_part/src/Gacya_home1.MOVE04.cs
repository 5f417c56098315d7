/*
 * Coroutine that hides the move prompt and moves mainchara to a fourth fixed spot behind a fade,
 * then calls SpeakFalse to give input back; start it with StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual IEnumerator MOVE04()
   {
      this.movemessage.SetActive(false);
      this.fadein.SetActive(true);
      this.BGMplay(6);
      this.ef2 = this.fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
      this.ef2.Play(true);
      yield return new WaitForSeconds(0.5f);
      // Set between the two tween halves, so the jump happens while the overlay is shown.
      this.mainchara.transform.position = new Vector3(58.5f, 0f, -1.6f);
      this.ef2.Play(false);
      yield return new WaitForSeconds(0.5f);
      this.SpeakFalse();
      this.fadein.SetActive(false);
   }
}
