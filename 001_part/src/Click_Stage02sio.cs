/*
 * Runs one escape stage: Start sets up sound, grants the starting items and shows the clear
 * condition, and Update raycasts mouse clicks onto scene objects and lights the highlights that
 * belong to the equipped item. CHARASTOP locks player control and hides the HUD, and SpeakFalse
 * undoes that once a dialogue or action ends. speaknext and ACTION are coroutines that chain
 * animations, sounds and waits. The fade-out and load of the stage select is shared by the
 * dialogue ending, the exit trigger and giving up, and the first two also set a StageSaveFlag
 * stage flag before loading.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Click_Stage02sio : MonoBehaviour
{
    //audio clip
    public AudioClip[] BGM = new AudioClip[6];
    /// <summary>
    /// Plays the clips chosen through BGMplay; each call replaces whatever this source was playing.
    /// </summary>
    public AudioSource audioSource;
    public AudioClip[] BGM2 =new AudioClip[3];
    /// <summary>
    /// Only this source follows the StageSaveFlag.soundONOFF setting in Start.
    /// </summary>
    public AudioSource audioSource2;

    public GameObject BGMBOX;
    public UILabel speaktext;
    public GameObject speak;
    public GameObject flame;
    public GameObject flame02;
    public GameObject flame03;
    public GameObject flame_tuto1;
    public GameObject UIcamera;
    public GameObject UIcamera2;
    public GameObject chara_taromaru;
    public GameObject chara_runaru;
    public GameObject chara_kaicyo;
    public GameObject chara_homare;
    public GameObject chara_bucyo;
    public GameObject chara_neo;
    /// <summary>
    /// Picks which side character SpeakFalse returns to idle: 1 to 5 and 7 map to a character, and
    /// 0 or any other value resets none.
    /// </summary>
    public int chara_val;
    /// <summary>
    /// Dialogue step for speaknext, raised before it is tested, so the first call shows step 1.
    /// </summary>
    public int val;
    public UISprite picturesprite_memo;
    public UISprite picturesprite_item;
    public UISprite picturesprite_item_mini;
    public UISprite picturesprite_chara;
    public UISprite picturesprite_chara2;
    public UISprite picturesprite_chara_face;
    public GameObject memopic;
    public GameObject itempic;
    public GameObject itempic_mini;
    public GameObject charapic;
    public GameObject charapic2;
    public GameObject charapic_face;
    public GameObject clickstop;
    public GameObject mainchara;
    public GameObject itemselect;
    public GameObject shine01;
    public GameObject shine02;
    public GameObject shine03;
    public GameObject shine04;
    public GameObject shine05;
    public GameObject shine06;
    public GameObject shine07;
    public GameObject shine08;
    public GameObject shine09;
    public GameObject box;
    public GameObject stageclear;
    public GameObject anotheropen;
    public GameObject giveup;
    public GameObject giveup_icon;
    public GameObject action_icon;
    /// <summary>
    /// Collider objects indexed by equipitem slot, each switched on for a short pulse in ACTION.
    /// </summary>
    public GameObject[] action_col = new GameObject[6];
    public GameObject twitter_icon;
    public GameObject fadein;
    public TweenAlpha ef2;
    public GameObject aa;
    /// <summary>
    /// Filled in Start from aa, so aa must carry a Game_item_sio before Start runs.
    /// </summary>
    public Game_item_sio js;
    /// <summary>
    /// Last object hit by a click, or null when the ray hit nothing.
    /// </summary>
    public GameObject sc;


    // Use this for initialization
    public virtual void Start()
    {
        // Every other method reads js.item or js.equipitem, so this lookup must come first.
        js = (Game_item_sio)aa.GetComponent(typeof(Game_item_sio));
        
        // Value 0 turns the sound box and the second source on, and value 1 mutes and stops them;
        // any other value leaves both as the scene set them.
        if(StageSaveFlag.soundONOFF==0){
            this.BGMBOX.SetActive(true);
            audioSource2.mute=false;
            audioSource2.Play();
        }
        if(StageSaveFlag.soundONOFF==1){
            audioSource2.mute=true;
            audioSource2.Stop();
            this.BGMBOX.SetActive(false);
        }

        // Control stays locked until SpeakFalse runs, so the intro text is shown before the player
        // can move.
        CHARASTOP();
        BGMplay(0);
        // Grants item slots 0 to 4 at stage start.
        js.item[0] = true;
        js.item[1] = true;
        js.item[2] = true;
        js.item[3] = true;
        js.item[4] = true;
        speak.SetActive(true);
        speaktext.text = "\n[FFFF00]ステージ02neo　クリア条件\n「脱出口を見つけよう」";
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Re-enabled every frame, so the Sel_col click below hides this camera only until the next
        // Update.
        UIcamera2.SetActive(true);
        if (Input.GetMouseButtonDown(0))
        {
            sc = CLICK();
            // A miss returns early, which also skips the highlight refresh for that frame.
            if (!sc)
                return;
            if(sc.name == "Sel_col"){UIcamera2.SetActive(false);}
            if(sc.name == "obj_box"){
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                itempic.SetActive(true);
                speaktext.text = "からっぽ！\nが…よく見ると箱の底にメモが落ちている\n[FFFD77]赤と青の順に交互に道を選択しろ\n[FFFFFF]…と書いてある";
            // Returning here skips the highlight refresh while the box memo is shown.
            return;} 
        }
        // Each equipped slot lights its own pair of markers: 1 lights 01 and 07, 2 lights 05 and
        // 03, 3 lights 04 and 08, 4 lights 02 and 06, and 5 lights only 09. Slot 0 lights none.
        if (js.equipitem[1] == true) { shine01.SetActive(true); shine07.SetActive(true);}
        else { shine01.SetActive(false); shine07.SetActive(false);}
        if (js.equipitem[2] == true) { shine05.SetActive(true); shine03.SetActive(true);}
        else {shine05.SetActive(false); shine03.SetActive(false);}
        if (js.equipitem[3] == true) { shine04.SetActive(true); shine08.SetActive(true);}
        else { shine04.SetActive(false); shine08.SetActive(false);}
        if (js.equipitem[4] == true) { shine02.SetActive(true); shine06.SetActive(true);}
        else { shine02.SetActive(false); shine06.SetActive(false);}
        if (js.equipitem[5] == true) { shine09.SetActive(true);}
        else { shine09.SetActive(false);}
    }

    public virtual IEnumerator speaknext()
    {
        val++;
        // Clip 0 plays on every step, and step 3 replaces it with clip 2 at once. Past step 6 no
        // branch matches, so only the click sound plays.
        print(val + 1);BGMplay(0);
        if (val == 1){speaktext.text = "なんだこりゃ？";
            mainchara.animation.CrossFade("chara_neo@speak", 0.3f);}
        if (val == 2){speaktext.text = "うーん…気味が悪いぜ\nでもさっきまでなかった箱だし\nなにかあるかもな…";
            mainchara.animation.CrossFade("chara_miko@think", 0.3f);}
        if (val == 3) {BGMplay(2); box.animation.CrossFade("box@open", 0.3f);
            speaktext.text = "　\n[FFFF00]　　色々な衣類が入っている\n[FFFFFF]　これが謎解きのヒントになるのか？";}
        if (val == 4) {speaktext.text = "コスプレ…か？\nこういうの嫌いじゃねぇけど\n場所を選んでほしいよな…";mainchara.animation.CrossFade("chara_neo@speak", 0.3f);}
        if (val == 5) {speaktext.text = "ま…いいか…\nさて…もうひと頑張りしてみるか\n…ちょっと疲れてきたけどな\n空気が薄いせいか…？";
            mainchara.animation.CrossFade("chara_miko@yareyare", 0.3f);}
        // The fade takes 0.6 s and the clear banner another 1.4 s, 2 s in all, before stage02sio
        // is set and the stage select loads.
        if (val == 6) {speak.SetActive(false); charapic.SetActive(false); charapic_face.SetActive(false); ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha)); ef2.Play(true);fadein.SetActive(true);
	            yield return new WaitForSeconds(0.6f); stageclear.SetActive(true);BGMplay(6);yield return new WaitForSeconds(1.4f);
	            StageSaveFlag.stage02sio = 1; Application.LoadLevel("stageselect");}
    }

    public virtual GameObject CLICK()
    {
        Ray t;
        RaycastHit hit;
        t = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Casts from the main camera through the cursor up to 100 units, so objects farther away
        // or without colliders never count as clicked.
        return Physics.Raycast(t, out hit, 100f) ? hit.collider.gameObject : null;
    }

    /// <summary>
    /// Locks input by disabling puniCon_sio, clearing its flg, destroying its two spawned objects
    /// and showing the clickstop blocker.
    /// </summary>
    public virtual void CHARASTOP()
    {
        ((puniCon_sio)UIcamera2.GetComponent(typeof(puniCon_sio))).enabled = false;
        ((puniCon_sio)UIcamera2.GetComponent(typeof(puniCon_sio))).flg = false;
        Destroy(((puniCon_sio)UIcamera2.GetComponent(typeof(puniCon_sio))).insObj);
        Destroy(((puniCon_sio)UIcamera2.GetComponent(typeof(puniCon_sio))).insObj2);
        clickstop.SetActive(true);
        itemselect.SetActive(false);
        giveup_icon.SetActive(false);
        action_icon.SetActive(false);
        twitter_icon.SetActive(false);
        // Blends over 0.3 s into the idle clip so any running action animation is cut off.
        mainchara.animation.CrossFade("chara_neo@idel", 0.3f);
    }

    /// <summary>
    /// Runs as a coroutine on this object's trigger, and only an object named chara_neo starts the
    /// clear sequence.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "chara_neo")
        {
	    ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha)); ef2.Play(true);fadein.SetActive(true);
	    // Uses the same 0.6 s and 1.4 s timing as the dialogue ending, then sets stage03sio before
	    // loading the stage select.
	    CHARASTOP();yield return new WaitForSeconds(0.6f); stageclear.SetActive(true);BGMplay(6);yield return new WaitForSeconds(1.4f);
            StageSaveFlag.stage03sio = 1; Application.LoadLevel("stageselect");
        }
    }

    /// <summary>
    /// Undoes CHARASTOP and closes every dialogue picture. The controller is re-enabled but its flg
    /// stays false.
    /// </summary>
    public virtual void SpeakFalse()
    {
        speaktext.text = string.Empty;
        clickstop.SetActive(false);
		((puniCon_sio)UIcamera2.GetComponent(typeof(puniCon_sio))).enabled = true;
        charapic.SetActive(false);charapic2.SetActive(false); charapic_face.SetActive(false);
        itempic.SetActive(false);itempic_mini.SetActive(false);memopic.SetActive(false);
        speak.SetActive(false);
        itemselect.SetActive(true);
        giveup_icon.SetActive(true);
        action_icon.SetActive(true);
        twitter_icon.SetActive(true);
        mainchara.animation.CrossFade("chara_neo@idel", 0.3f);
        if (chara_val == 1) { chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f); }
        if (chara_val == 2) { chara_runaru.animation.CrossFade("chara_runaru@idel", 0.3f); }
        if (chara_val == 3) { chara_kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f); }
        if (chara_val == 4) { chara_homare.animation.CrossFade("chara_homare@idel", 0.3f); }
        if (chara_val == 5) { chara_bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f); }
        if (chara_val == 7) { chara_neo.animation.CrossFade("chara_neo@idel", 0.3f); }
    }

    /// <summary>
    /// Shows the give-up confirm box and locks control until GiveupOK or GiveupNG is chosen.
    /// </summary>
    public virtual void GiveupSel()
    {
        BGMplay(0);giveup.SetActive(true);
        CHARASTOP();
    }

    public virtual void GiveupOK()
    {
        // Leaves without setting any stage flag.
        BGMplay(0);Application.LoadLevel("stageselect");
    }

    public virtual void GiveupNG()
    {
        // Plays clip 7, closes the confirm box and hands control back through SpeakFalse.
        BGMplay(7);giveup.SetActive(false);SpeakFalse();
    }

    /// <summary>
    /// Opens a share page in the browser, with the post text URL-escaped so that the Japanese
    /// characters and spaces survive in the query.
    /// </summary>
    public virtual void TWT() {Application.OpenURL("http://twitter.com/share?url=http://games.example/regebu_app.htm&text=" + WWW.EscapeURL("現在２面neo攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));}
    
    /// <summary>
    /// Each equipped slot runs its own block, and any further true slots run in turn. Every block
    /// ends in SpeakFalse, which gives control back.
    /// </summary>
    public virtual IEnumerator ACTION()
    {
        if (js.equipitem[0] == true)//長い歌詞
        {
            CHARASTOP();yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
            // The collider stays on for about 0.1 s after WakeUp so physics registers it. Slot 0
            // takes 0.1+0.5+0.1+0.3+0.3 = 1.3 s in all.
            yield return new WaitForSeconds(0.5f);action_col[0].SetActive(true);action_col[0].rigidbody.WakeUp();yield return new WaitForSeconds(0.1f);action_col[0].SetActive(false);
            yield return new WaitForSeconds(0.3f);mainchara.animation.CrossFade("chara_miko@idel", 0.3f);yield return new WaitForSeconds(0.3f);
			SpeakFalse();
        }
        if (js.equipitem[1] == true)//ちくわぶ
        {
            CHARASTOP();yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@china", 0.3f);
            yield return new WaitForSeconds(0.5f);BGMplay(9);action_col[1].SetActive(true);action_col[1].rigidbody.WakeUp();yield return new WaitForSeconds(0.1f);action_col[1].SetActive(false);
            yield return new WaitForSeconds(0.3f);mainchara.animation.CrossFade("chara_miko@idel", 0.3f);yield return new WaitForSeconds(0.3f);
			SpeakFalse();
        }
        if (js.equipitem[2] == true)//ミーコイズム
        {
            CHARASTOP();yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@cat", 0.3f);
            yield return new WaitForSeconds(0.1f);BGMplay(8);
            // Slot 2 waits 0.1+0.1+0.3+0.1+0.6+0.3 = 1.5 s before control returns.
            yield return new WaitForSeconds(0.3f);action_col[2].SetActive(true);action_col[2].rigidbody.WakeUp();yield return new WaitForSeconds(0.1f);action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);mainchara.animation.CrossFade("chara_miko@idel", 0.3f);yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
        if (js.equipitem[3] == true)//S＆W
        {
            CHARASTOP();yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@gun", 0.3f);
            yield return new WaitForSeconds(0.3f);BGMplay(10);
            yield return new WaitForSeconds(0.1f);action_col[3].SetActive(true);action_col[3].rigidbody.WakeUp();yield return new WaitForSeconds(0.1f);action_col[3].SetActive(false);
            yield return new WaitForSeconds(0.6f);mainchara.animation.CrossFade("chara_miko@idel", 0.3f);yield return new WaitForSeconds(0.3f);
			SpeakFalse();
        }
        if (js.equipitem[4] == true)//ラブジューシー
        {
            CHARASTOP();yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@god", 0.3f);
            yield return new WaitForSeconds(0.2f);BGMplay(11);
            yield return new WaitForSeconds(0.2f);action_col[4].SetActive(true);action_col[4].rigidbody.WakeUp();yield return new WaitForSeconds(0.1f);action_col[4].SetActive(false);
            yield return new WaitForSeconds(0.6f);mainchara.animation.CrossFade("chara_miko@idel", 0.3f);yield return new WaitForSeconds(0.3f);
			SpeakFalse();
        }
        // Slot 5 plays no sound, unlike slots 1 to 4.
        if (js.equipitem[5] == true)
        {
            CHARASTOP();yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@kime", 0.3f);
            yield return new WaitForSeconds(0.1f);
            yield return new WaitForSeconds(0.3f);action_col[5].SetActive(true);action_col[5].rigidbody.WakeUp();yield return new WaitForSeconds(0.1f);action_col[5].SetActive(false);
            yield return new WaitForSeconds(0.6f);mainchara.animation.CrossFade("chara_miko@idel", 0.3f);yield return new WaitForSeconds(0.3f);
			SpeakFalse();
        }
    }
    
    public virtual void BGMplay (int BGMno) {
	        // BGMno must be a valid index into BGM as set in the inspector, and a new clip cuts
	        // off the one playing.
	        audioSource.clip = BGM[BGMno];
            audioSource.Play();
    }
    
    public virtual void BGM2play (int BGMno){
        // Same as BGMplay, but on the second source, which Start may have muted.
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    /// <summary>
    /// Resets the dialogue step and character selector to zero.
    /// </summary>
    public virtual void Main()
    {
        chara_val = 0;
        val = 0;
    }
}
