/*
 * Runs one escape-game stage. Start sets up the second audio channel from the saved sound setting
 * and shows the clear condition. Update raycasts each left click and picks a branch by the name of
 * the object hit. The branches show dialogue and set the shared flags on the Game_item_miko
 * component: item, gameflag and equipitem. CHARASTOP freezes player control and hides the HUD
 * before any dialogue or action, and SpeakFalse restores both. The stage ends either through
 * speaknext after the thirsty character gets a can, or through OnTriggerEnter. Both set
 * StageSaveFlag.stage07taro to 1 and load "stageselect".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class Click_Stage06taro : MonoBehaviour
{
    /// <summary>
    /// Clips for audioSource, chosen by index through BGMplay; every caller's index must lie inside
    /// this array.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6]; 
    public AudioSource audioSource;
    
    /// <summary>
    /// Clips for audioSource2, the channel that Start plays or mutes according to
    /// StageSaveFlag.soundONOFF.
    /// </summary>
    public AudioClip[] BGM2 = new AudioClip[3]; 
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
    /// <summary>
    /// Which character spoke last, so SpeakFalse can return it to idle: 0 none, 3 chara_kaicyo, 4
    /// chara_homare.
    /// </summary>
    public int chara_val = 0;
	
	/// <summary>
	/// Step counter for the speaknext dialogue; the chara_miwa branch resets it to 0 before
	/// starting the sequence.
	/// </summary>
	public int val = 0;
	
	public UISprite picturesprite_memo; 
	public UISprite picturesprite_item; 
	
	public UISprite picturesprite_item_mini; 
	public UISprite picturesprite_chara; 
	public UISprite picturesprite_chara_face; 
	
    public GameObject memopic; 
    public GameObject itempic; 
    public GameObject itempic_mini; 
    public GameObject itempic_get; 
    public GameObject itempic_get2; 
    public GameObject itempic_get3; 
    public GameObject charapic; 
    public GameObject charapic_face; 
    public GameObject charapic2; 
	
	public GameObject clickstop;
   
   	public GameObject mainchara;
	
	public GameObject itemselect;
    public GameObject next01off;
	public GameObject book;
	public GameObject book2;
	public GameObject bookbox;
	public GameObject stageclear;
   	public GameObject anotheropen;
	public GameObject simbol;
	
	public GameObject giveup; 
 	public GameObject giveup_icon;
    public GameObject action_icon;
    /// <summary>
    /// One collider per costume slot; ACTION switches slot i on for 0.1 s to match equipitem[i].
    /// </summary>
    public GameObject[] action_col = new GameObject[6];
	public GameObject twitter_icon;
	
	public GameObject fadein;
	public TweenAlpha ef2;

    public GameObject aa;
    /// <summary>
    /// Shared progress flags, fetched from aa in Start; every click branch reads or writes its
    /// arrays.
    /// </summary>
    public Game_item_miko js;
    /// <summary>
    /// Object hit by the most recent click, kept as a field so the branches of Update can use it.
    /// </summary>
    public GameObject sc;

    public virtual void Start()
    {
        // Must run before any click, since every branch in Update dereferences js.
        js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
        // Only the values 0 and 1 are handled; any other soundONOFF value leaves audioSource2 and
        // BGMBOX as they are.
        if (StageSaveFlag.soundONOFF == 0)
        {
            this.BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
        }
        if (StageSaveFlag.soundONOFF == 1)
        {
            audioSource2.mute = true;
            audioSource2.Stop();
            this.BGMBOX.SetActive(false);
        }
        // Opening text is shown with control frozen; the player's dismissal (SpeakFalse) hands
        // control back.
        CHARASTOP();
        BGMplay(0);
        speak.SetActive(true);
        // Item slot 0 is owned from the start of this stage.
        js.item[0] = true;
        speaktext.text = "\n[FFFF00]ステージ06　クリア条件\n「何か新しい発見をしよう」";
    }
    public virtual void Update()
    {
        // Reactivated every frame, so switching it off in the Sel_col branch lasts only until the
        // next Update.
        UIcamera2.SetActive(true);
        if (Input.GetMouseButtonDown(0))
        {
            sc = CLICK();
            // Unity's bool conversion treats both a missed raycast (null) and a destroyed object
            // as false.
            if (!sc)
            {
                return;
            }
            if (sc.name == "Sel_col")
            {
                UIcamera2.SetActive(false);
            }
            if (sc.name == "obj_shine")
            {
                // gameflag[3] doubles as the can-found flag and the guard that makes this pickup
                // one-time; chara_miwa checks it too.
                if (js.gameflag[3])
                {
                    return;
                }
                CHARASTOP();
                itempic_mini.SetActive(true);
                picturesprite_item_mini.spriteName = "Get_can01";
                speak.SetActive(true);
                next01off.SetActive(false);
                BGMplay(2);
                speaktext.text = "　\n[FFFF00]　　缶ジュースを見つけた！\n[FFFFFF]　";
                itempic_get3.SetActive(true);
                js.gameflag[3] = true;
            }
            else if (sc.name == "obj_box")
            {
                // item[1] records that the box was opened, so later clicks only report it empty.
                if (js.item[1])
                {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = "\n　からっぽ！";
                }
                else
                {
                    CHARASTOP();
                    flame.SetActive(false);
                    itempic.SetActive(true);
                    picturesprite_item.spriteName = "Get_icon07";
                    speak.SetActive(true);
                    BGMplay(2);
                    speaktext.text = "　\n[FFFF00]　　商人服を手に入れた！\n[FFFFFF]　妙なところに妙な服が隠されてた";
                    js.item[1] = true;
                    // Box animation plays only on the first opening; the empty branch leaves it in
                    // its open pose.
                    sc.animation.CrossFade("box@open", 0.3f);
                }
            }
            else
            {
                // Bookstand puzzle. stage books set gameflag[0] and gameflag[1]. Inserting both
                // sets gameflag[5] and clears both book flags. Example: with [0] false, the
                // missing-book text shows. With [0] and [1] both true, the shelf slides. With only
                // [0] true, no later branch matches this name and the click does nothing.
                if (sc.name == "office_bookstand")
                {
                    // Once solved, this text shows on every later click.
                    if (js.gameflag[5])
                    {
                        CHARASTOP();
                        BGMplay(0);
                        speak.SetActive(true);
                        speaktext.text = "\nはは…レトロゲームみたいに\n妙な構造で本棚がずれてるよ";
                        return;
                    }
                    if (js.gameflag[0])
                    {
                        if (js.gameflag[1])
                        {
                            CHARASTOP();
                            BGMplay(5);
                            speak.SetActive(true);
                            speaktext.text = "\n　空いている隙間に\n　回収した本を挿しこんでみた";
                            // iTween slides bookbox to a fixed world position over 3 seconds;
                            // gameflag[5] keeps the solved state for later clicks.
                            iTween.MoveTo(bookbox, new Vector3(-17.215f, -0.02f, 0.845f), 3);
                            itempic_get.SetActive(false);
                            itempic_get2.SetActive(false);
                            js.gameflag[5] = true;
                            // Clearing the book flags stops this branch from running again, and
                            // gameflag[5] takes over above.
                            js.gameflag[0] = false;
                            js.gameflag[1] = false;
                            return;
                        }
                    }
                    else
                    {
                        CHARASTOP();
                        BGMplay(0);
                        speak.SetActive(true);
                        speaktext.text = "\n色々な本が入っているみたいだけど…\n[FFFD77]本が欠けている箇所があるみたいだね";
                        return;
                    }
                }
                // Remaining names are checked one after another in nested else chains; each shows
                // a single fixed line and changes no flags, apart from the two book pickups.
                if (sc.name == "office_radio")
                {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = "\n随分と古いラジオだね\nどうやら電池切れみたいだけど…";
                }
                else
                {
                    if (sc.name == "platform_Signboard01")
                    {
                        CHARASTOP();
                        BGMplay(0);
                        speak.SetActive(true);
                        speaktext.text = "\nすっかり錆びついた駅名標だね\nそれにしても「きさらぎ」ってどこ？";
                    }
                    else
                    {
                        if (sc.name == "platform_Signboard02")
                        {
                            CHARASTOP();
                            BGMplay(0);
                            speak.SetActive(true);
                            speaktext.text = "\n随分ボロボロの駅名標だよね\n「きさらぎ駅」と書かれているよ";
                        }
                        else
                        {
                            if (sc.name == "Beverages")
                            {
                                CHARASTOP();
                                BGMplay(0);
                                speak.SetActive(true);
                                speaktext.text = "\nあ…自動販売機があったんだ\n一応動いているっぽいね";
                            }
                            else
                            {
                                if (sc.name == "woodbox")
                                {
                                    CHARASTOP();
                                    BGMplay(0);
                                    speak.SetActive(true);
                                    speaktext.text = "\n年季の入った木箱だ…\nミコちゃんなら壊せるだろうね";
                                }
                                else
                                {
                                    if (sc.name == "station_Dustbox")
                                    {
                                        CHARASTOP();
                                        BGMplay(0);
                                        speak.SetActive(true);
                                        speaktext.text = "\n木製のゴミ箱だ…何年もここで\nゴミを食べ続けてきたんだろうね";
                                    }
                                    else
                                    {
                                        if (sc.name == "station_Book01")
                                        {
                                            CHARASTOP();
                                            BGMplay(0);
                                            speak.SetActive(true);
                                            speaktext.text = "\n　もう使わなさそうな本だ\n　一応回収することにした";
                                            itempic_get.SetActive(true);
                                            book.SetActive(false);
                                            // Hiding book removes it from the scene, so this
                                            // pickup can only be clicked once.
                                            js.gameflag[0] = true;
                                        }
                                        else
                                        {
                                            if (sc.name == "station_Book02")
                                            {
                                                CHARASTOP();
                                                BGMplay(0);
                                                speak.SetActive(true);
                                                speaktext.text = "\n　もう使わなさそうな本だ\n　一応回収することにした";
                                                itempic_get2.SetActive(true);
                                                book2.SetActive(false);
                                                // Second half of the bookstand requirement, checked
                                                // with gameflag[0] in the office_bookstand branch.
                                                js.gameflag[1] = true;
                                            }
                                            else
                                            {
                                                if (sc.name == "station_Watch")
                                                {
                                                    CHARASTOP();
                                                    BGMplay(0);
                                                    speak.SetActive(true);
                                                    speaktext.text = "\nたぶん壊れてるんだと思う\n既に時を刻むのをやめているよ";
                                                }
                                                else
                                                {
                                                    if (sc.name == "Poster")
                                                    {
                                                        CHARASTOP();
                                                        BGMplay(0);
                                                        speak.SetActive(true);
                                                        speaktext.text = "\n色とりどりのポスターだ…\nとりあえずは関係なさそうかな";
                                                    }
                                                    else
                                                    {
                                                        if (sc.name == "station_Poster04")
                                                        {
                                                            CHARASTOP();
                                                            BGMplay(0);
                                                            speak.SetActive(true);
                                                            speaktext.text = "\n時刻表が貼られてるけど\nそもそもこの駅って機能してるのかな";
                                                        }
                                                        else
                                                        {
                                                            if (sc.name == "chara_miwa")
                                                            {
                                                                // With the can found (gameflag[3]), the talk
                                                                // sequence starts from val 0; otherwise only a hint
                                                                // line shows.
                                                                if (js.gameflag[3])
                                                                {
                                                                    CHARASTOP();
                                                                    speak.SetActive(true);
                                                                    flame03.SetActive(true);
                                                                    flame02.SetActive(false);
                                                                    val = 0;
                                                                    // First run of speaknext raises val to 1 and shows
                                                                    // the first line.
                                                                    StartCoroutine(speaknext());
                                                                }
                                                                else
                                                                {
                                                                    CHARASTOP();
                                                                    BGMplay(0);
                                                                    speak.SetActive(true);
                                                                    speaktext.text = "\n　「み…水…」\n　[FFFD77]どうやら飲み物を求めているようだ";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Not in the else chain, so chara_homare is also
                                                                // tested after this block; the names are distinct,
                                                                // so at most one matches.
                                                                if (sc.name == "chara_kaicyo")
                                                                {
                                                                    BGMplay(0);
                                                                    // Recorded before the costume checks, so SpeakFalse
                                                                    // idles this character even when no equipitem slot
                                                                    // is set.
                                                                    chara_val = 3;
                                                                    // Costume checks are separate ifs, not else-ifs: if
                                                                    // more than one slot were true, the last matching
                                                                    // branch's text would remain.
                                                                    if (js.equipitem[0])
                                                                    {
                                                                        CHARASTOP();
                                                                        charapic2.SetActive(true);
                                                                        picturesprite_chara.spriteName = "chara_kaicyo00";
                                                                        speak.SetActive(true);
                                                                        speaktext.text = "ところでホマレ副会長は\n隣の部屋にでもいるんでしょうか？\n[DF5464]彼は猫アレルギー[FFFFFF]なので\n野良猫に絡まれてなければいいのですが";
                                                                        sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
                                                                    }
                                                                    if (js.equipitem[1])
                                                                    {
                                                                        CHARASTOP();
                                                                        charapic2.SetActive(true);
                                                                        picturesprite_chara.spriteName = "chara_kaicyo00";
                                                                        speak.SetActive(true);
                                                                        speaktext.text = "ふ…やはり白衣はいいですね\nどうやら本が読めるようになるようですね\n本はいいですよね";
                                                                        sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
                                                                    }
                                                                    if (js.equipitem[2])
                                                                    {
                                                                        CHARASTOP();
                                                                        charapic2.SetActive(true);
                                                                        picturesprite_chara.spriteName = "chara_kaicyo00";
                                                                        speak.SetActive(true);
                                                                        speaktext.text = "う～む…\nあまりその姿は好みじゃない…ですね\n[FFFD77]財布から小銭を出せるようですが\n[FFFFFF]が…がまぐち財布って…";
                                                                        sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
                                                                    }
                                                                }
                                                                // Same pattern as chara_kaicyo, but the portrait
                                                                // goes to charapic rather than charapic2; SpeakFalse
                                                                // hides both.
                                                                if (sc.name == "chara_homare")
                                                                {
                                                                    BGMplay(0);
                                                                    chara_val = 4;
                                                                    if (js.equipitem[0])
                                                                    {
                                                                        CHARASTOP();
                                                                        charapic.SetActive(true);
                                                                        picturesprite_chara.spriteName = "chara_homare00";
                                                                        speak.SetActive(true);
                                                                        speaktext.text = "おおタロウマル君か\n彼女が入ってきたと思ったら\n倒れこんでしまってな…困っている";
                                                                        sc.animation.CrossFade("chara_homare@speak", 0.3f);
                                                                    }
                                                                    if (js.equipitem[1])
                                                                    {
                                                                        CHARASTOP();
                                                                        charapic.SetActive(true);
                                                                        picturesprite_chara.spriteName = "chara_homare00";
                                                                        speak.SetActive(true);
                                                                        speaktext.text = "白衣で診察でもしてみるかね？\n…っていかんいかんぞ！\n男子が女子の体を調べるなど\nこの私が許さん！";
                                                                        sc.animation.CrossFade("chara_homare@speak", 0.3f);
                                                                    }
                                                                    if (js.equipitem[2])
                                                                    {
                                                                        CHARASTOP();
                                                                        charapic.SetActive(true);
                                                                        picturesprite_chara.spriteName = "chara_homare00";
                                                                        speak.SetActive(true);
                                                                        speaktext.text = "愉快な格好をしているな\n昔ながらの「あきんど」か？\nお金で何か買えればいいが\nお店もなければ商品もなさそうだな…";
                                                                        sc.animation.CrossFade("chara_homare@speak", 0.3f);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Casts from the main camera through the cursor, up to 100 units, and returns the hit
    /// collider's GameObject, or null on a miss.
    /// </summary>
    public virtual GameObject CLICK()
    {
        Ray ray = default(Ray);
        RaycastHit hit = default(RaycastHit);
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (!Physics.Raycast(ray, out hit, 100))
        {
            return null;
        }
        return hit.collider.gameObject;
    }
    /// <summary>
    /// Freezes player control before dialogue or an action. It disables the puniCon_taro component
    /// on UIcamera2, clears its flg, destroys its two spawned objects, turns on clickstop, hides
    /// the HUD icons and puts the player in idle. SpeakFalse undoes each of these except flg and
    /// the destroyed objects.
    /// </summary>
    public virtual void CHARASTOP()
    {
        ((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).enabled = false;
        ((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).flg = false;
        Destroy(((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).insObj);
        Destroy(((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).insObj2);
        clickstop.SetActive(true);
        itemselect.SetActive(false);
        giveup_icon.SetActive(false);
        action_icon.SetActive(false);
        twitter_icon.SetActive(false);
        mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
    }
    /// <summary>
    /// Runs as a coroutine when a collider named chara_taro2 enters. It shows the fade, waits 0.6
    /// s, shows the clear screen, waits 1.4 s, then saves and leaves; 2.0 s pass in all.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "chara_taro2")
        {
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            CHARASTOP();
            yield return new WaitForSeconds(0.6f);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4f);
            // Unlock flag is written only after the full delay, so leaving the scene earlier
            // stores nothing.
            StageSaveFlag.stage07taro = 1;
            Application.LoadLevel("stageselect");
        }
    }
    /// <summary>
    /// Each run advances val by one and shows the matching line. Example: started at val 0, runs 1
    /// to 3 show the player's two lines and the reply. Run 4 hides the dialogue and ends the stage
    /// with the same 0.6 s plus 1.4 s timing as OnTriggerEnter. Runs past 4 match no branch and
    /// only play sound 0.
    /// </summary>
    public virtual IEnumerator speaknext()
    {
        val++;
        print(val + 1);
        BGMplay(0);
        if (val == 1)
        {
            mainchara.animation.CrossFade("chara_taromaru@speak", 0.3f);
            speaktext.text = "大丈夫！？";
        }
        if (val == 2)
        {
            mainchara.animation.CrossFade("chara_taromaru@speak", 0.3f);
            speaktext.text = "さあ…飲み物ですよ\nとりあえずこれを飲んでください\n（賞味期限はちょっと不安だけど）";
        }
        if (val == 3)
        {
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            speaktext.text = "う…うう…\nありがとうございます";
        }
        if (val == 4)
        {
            speak.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.6f);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4f);
            StageSaveFlag.stage07taro = 1;
            Application.LoadLevel("stageselect");
        }
        yield break;
    }
    /// <summary>
    /// Closes dialogue and gives control back, reversing CHARASTOP. It clears the text, turns off
    /// clickstop, re-enables puniCon_taro, hides every portrait and pickup panel, and restores the
    /// HUD icons. It also returns whichever NPC chara_val names to idle.
    /// </summary>
    public virtual void SpeakFalse()
    {
        speaktext.text = string.Empty;
        clickstop.SetActive(false);
        ((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).enabled = true;
        charapic.SetActive(false);
        charapic_face.SetActive(false);
        charapic2.SetActive(false);
        itempic.SetActive(false);
        itempic_mini.SetActive(false);
        memopic.SetActive(false);
        speak.SetActive(false);
        itemselect.SetActive(true);
        giveup_icon.SetActive(true);
        action_icon.SetActive(true);
        twitter_icon.SetActive(true);
        mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
        // chara_val is not reset here, so a later close still idles the last NPC that spoke.
        if (chara_val == 3)
        {
            chara_kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
        }
        if (chara_val == 4)
        {
            chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
        }
    }
    /// <summary>
    /// Opens the give-up panel and freezes control; GiveupOK or GiveupNG closes it.
    /// </summary>
    public virtual void GiveupSel()
    {
        BGMplay(0);
        giveup.SetActive(true);
        CHARASTOP();
    }
    /// <summary>
    /// Leaves without setting any StageSaveFlag value, unlike the clear paths.
    /// </summary>
    public virtual void GiveupOK()
    {
        BGMplay(0);
        Application.LoadLevel("stageselect");
    }
    public virtual void GiveupNG()
    {
        BGMplay(7);
        giveup.SetActive(false);
        // SpeakFalse restores control and the HUD that GiveupSel's CHARASTOP took away.
        SpeakFalse();
    }
    public virtual void TWT()
    {
        Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" +
                            WWW.EscapeURL("現在６面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
    }
    /// <summary>
    /// Plays the action of each equipped costume slot in order. For slot i it freezes control,
    /// plays a pose, then turns action_col[i] on for 0.1 s and calls WakeUp so its rigidbody joins
    /// physics at once. It then idles and hands control back. Slot 0 takes 0.1+0.5+0.1+0.3+0.3 =
    /// 1.3 s. Slots are separate ifs, so several true slots run one after another.
    /// </summary>
    public virtual IEnumerator ACTION()
    {
        if (js.equipitem[0])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@think", 0.3f);
            yield return new WaitForSeconds(0.5f);
            action_col[0].SetActive(true);
            // Contacts only register while the collider is active, so this 0.1 s window is when
            // the action can hit scene objects.
            action_col[0].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[0].SetActive(false);
            yield return new WaitForSeconds(0.3f);
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
        if (js.equipitem[1])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_taro@docter", 0.3f);
            yield return new WaitForSeconds(0.5f);
            BGMplay(1);
            action_col[1].SetActive(true);
            action_col[1].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[1].SetActive(false);
            yield return new WaitForSeconds(0.3f);
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
        if (js.equipitem[2])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_taro@money", 0.3f);
            yield return new WaitForSeconds(0.4f);
            BGMplay(12);
            action_col[2].SetActive(true);
            action_col[2].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[2].SetActive(false);
            yield return new WaitForSeconds(0.6f);
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
        if (js.equipitem[3])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_taro@waiter", 0.3f);
            yield return new WaitForSeconds(0.1f);
            BGMplay(13);
            yield return new WaitForSeconds(0.3f);
            action_col[3].SetActive(true);
            action_col[3].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[3].SetActive(false);
            yield return new WaitForSeconds(0.6f);
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
        if (js.equipitem[4])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_taro@guard", 0.3f);
            BGMplay(14);
            yield return new WaitForSeconds(0.4f);
            action_col[4].SetActive(true);
            action_col[4].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[4].SetActive(false);
            yield return new WaitForSeconds(0.6f);
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
        if (js.equipitem[5])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_taro@jump", 0.3f);
            yield return new WaitForSeconds(0.4f);
            BGMplay(15);
            action_col[5].SetActive(true);
            action_col[5].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[5].SetActive(false);
            yield return new WaitForSeconds(0.6f);
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
    }
    /// <summary>
    /// audioSource plays one clip at a time, so a new sound stops whatever this channel was
    /// playing.
    /// </summary>
    public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }
    /// <summary>
    /// Same as BGMplay but for audioSource2 and the BGM2 array.
    /// </summary>
    public virtual void BGM2play(int BGMno)
    {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }
    /// <summary>
    /// Resets the NPC and dialogue counters to 0.
    /// </summary>
    public virtual void Main()
    {
        chara_val = 0;
        val = 0;
    }
}
