/*
 * Opens a Twitter share page in the browser, with a URL-escaped promotional message appended as
 * the text parameter.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   public virtual void TWT()
   {
      Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://app.example/regebu_app.htm&text=", WWW.EscapeURL(string.Empty + "現在１面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」")));
   }
}
