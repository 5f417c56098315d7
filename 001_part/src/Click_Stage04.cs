/*
 * Runs one stage scene: each frame it re-enables the second UI camera, turns a left click into a
 * raycast, and dispatches on the hit object's name to show dialogue, grant the box item, or pick
 * costume-dependent character lines from js.equipitem. CHARASTOP and SpeakFalse bracket every
 * dialogue: the first freezes input and hides the HUD icons, and the second restores them and
 * idles whoever spoke, as recorded in chara_val. Progress arrives through js.gameflag, which
 * Update turns into a stepped FlagBox display until flag 7 reveals the box through BOXON. ACTION
 * pulses per-costume hit colliders, and the OnTriggerEnter coroutine ends the stage, sets
 * StageSaveFlag.stage05 and loads the stage select scene.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Click_Stage04 : MonoBehaviour
{
    /// <summary>
    /// Clips for the effect channel; BGMplay indexes this array directly by number.
    /// </summary>
    public AudioClip[] BGM;

    public AudioSource audioSource;

    /// <summary>
    /// Clips for the second channel, which Start plays or mutes according to the sound setting.
    /// </summary>
    public AudioClip[] BGM2;

    public AudioSource audioSource2;

    public GameObject BGMBOX;

    /// <summary>
    /// Progress markers: Update shows only the one matching the latest gameflag step, and BOXON
    /// hides them all.
    /// </summary>
    public GameObject[] FlagBox;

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

    public GameObject chara_cat;

    /// <summary>
    /// Which character spoke last (1 taromaru to 6 cat, 0 none), so SpeakFalse knows whom to return
    /// to idle.
    /// </summary>
    public int chara_val;

    public int val;

    public UISprite picturesprite_memo;

    public UISprite picturesprite_item;

    public UISprite picturesprite_item_mini;

    /// <summary>
    /// Shared by charapic and charapic2; only the kaicyo dialogue shows it through charapic2.
    /// </summary>
    public UISprite picturesprite_chara;

    public UISprite picturesprite_chara_face;

    public GameObject memopic;

    public GameObject itempic;

    public GameObject itempic_mini;

    public GameObject charapic;

    public GameObject charapic2;

    public GameObject charapic_face;

    /// <summary>
    /// Active while a dialogue or action runs; CHARASTOP turns it on and SpeakFalse turns it off.
    /// </summary>
    public GameObject clickstop;

    public GameObject mainchara;

    public GameObject itemselect;

    public GameObject next01off;

    public GameObject box;

    public GameObject none;

    public GameObject stageclear;

    public GameObject anotheropen;

    public GameObject simbol;

    public GameObject giveup;

    public GameObject giveup_icon;

    public GameObject action_icon;

    /// <summary>
    /// Per-costume hit zones, indexed like js.equipitem; ACTION enables each one only briefly.
    /// </summary>
    public GameObject[] action_col;

    public GameObject twitter_icon;

    public GameObject fadein;

    public TweenAlpha ef2;

    public GameObject aa;

    /// <summary>
    /// Fetched from aa in Start; every item, costume and flag check in this class reads through it.
    /// </summary>
    public Game_item_miko js;

    /// <summary>
    /// Last raycast hit from CLICK, reused for name checks and for playing animations on the
    /// clicked object.
    /// </summary>
    public GameObject sc;

    public Click_Stage04()
    {
        // Default lengths for the serialized arrays; the code below indexes BGM, FlagBox and
        // action_col by fixed numbers, so their configured lengths must cover those indices.
        BGM = new AudioClip[6];
        BGM2 = new AudioClip[3];
        FlagBox = new GameObject[3];
        action_col = new GameObject[6];
    }

    public virtual void Start()
    {
        // Must run before anything reads js, which is why it comes first in Start.
        js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
        // soundONOFF 0 plays the second channel and shows BGMBOX, 1 mutes, stops and hides it; any
        // other value leaves both as the scene set them.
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
        // Opens the stage with a dialogue, so input stays frozen until the player closes it
        // through SpeakFalse.
        CHARASTOP();
        BGMplay(0);
        // Marks item slot 0 as owned from the start of the stage.
        js.item[0] = true;
        speak.SetActive(true);
        // Bracketed hex codes are NGUI colour markup for the label.
        speaktext.text = "\n[FFFF00]ステージ04　クリア条件\n「先に進めるようにしよう」";
    }

    public virtual void Update()
    {
        // Forced on every frame, so turning it off after a click on Sel_col only lasts until the
        // next frame.
        UIcamera2.SetActive(true);
        if (Input.GetMouseButtonDown(0))
        {
            sc = CLICK();
            // UnityEngine.Object converts to false for null, so a click that hits nothing returns
            // here and skips the flag and sign checks for this frame.
            if (!sc) return;
            if (sc.name == "Sel_col") UIcamera2.SetActive(false);
            // First click grants item slot 1, shows its icon and plays the open animation; once
            // item[1] is set, every later click only shows the empty message.
            if (sc.name == "obj_box")
            {
                if (js.item[1])
                {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = "\n　からっぽ！";
                    // Scenery branches return early, so the flag checks below wait until the next
                    // frame.
                    return;
                }

                CHARASTOP();
                flame.SetActive(false);
                itempic.SetActive(true);
                picturesprite_item.spriteName = "Get_icon02";
                speak.SetActive(true);
                BGMplay(2);
                speaktext.text =
                    "　\n[FFFF00]　　着ぐるみを手に入れた！\n[FFFFFF]　気分はにゃんこ！猫耳までついてる";
                js.item[1] = true;
                sc.animation.CrossFade("box@open", 0.3f);
                return;
            }

            // Each scenery branch follows the same pattern: freeze input, play sound 0, show one
            // fixed line, return.
            if (sc.name == "plaza_Board")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n共同掲示板みたいなものかしら\nなんか[FFFD77]変な図柄が書き込まれているわね";
                return;
            }

            if (sc.name == "woodbox")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n年季の入った木箱があるわね\n[FFFD77]ちょっとした衝撃で壊れそうだけど？";
                return;
            }

            if (sc.name == "plaza_Stop")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nしっかりした板で封鎖されているわ\n" +
                                 "なんだか先へは進めなさそうよ…";
                return;
            }

            if (sc.name == "plaza_Busstop")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text =
                    "\n随分古びたバス停の標識柱ね\n「現在運行は休止しています」だって";
                return;
            }

            if (sc.name == "plaza_Poster")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n時代を感じるポスターだわ\nもう何年もそのままなんでしょうね";
                return;
            }

            // Character branches do not return, so the flag and sign checks still run this frame.
            if (sc.name == "chara_taromaru")
            {
                BGMplay(0);
                chara_val = 1;
                // The costume checks are separate ifs, so if several equipitem slots were set the
                // last matching one (slot 2 over 1 over 0) would set the final text; with none
                // set, only the sound and chara_val change and no dialogue opens.
                if (js.equipitem[0])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_taromaru00";
                    picturesprite_chara_face.spriteName = "chara_taromaru03";
                    speak.SetActive(true);
                    speaktext.text =
                        "駅舎から出れたみたいだけど\nうーん…駅前だというのに\n人が住んでる気配のない所だよね";
                    sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
                }

                if (js.equipitem[1])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_taromaru00";
                    speak.SetActive(true);
                    speaktext.text = "チャイナ服の他にどんな衣装が\n手に入るんだろうね？";
                    sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
                }

                if (js.equipitem[2])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_taromaru00";
                    picturesprite_chara_face.spriteName = "chara_taromaru01";
                    speak.SetActive(true);
                    speaktext.text = "わぁ！白猫さんだ！\n" + "ぷにぷにしたいなぁ…\n" +
                                     "あっ！に…肉球をだよっ！";
                    sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
                }
            }

            if (sc.name == "chara_runaru")
            {
                BGMplay(0);
                chara_val = 2;
                if (js.equipitem[0])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_runaru00";
                    speak.SetActive(true);
                    speaktext.text = "部長無事だったみたいだね…\nそれにあの旧制服の二人は\n生徒会長さんと副会長さん…？";
                    sc.animation.CrossFade("chara_runaru@speak", 0.3f);
                }

                if (js.equipitem[1])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_runaru00";
                    speak.SetActive(true);
                    speaktext.text = "どんなものでも蹴りで解決\nってわけにはいかないみたいね\n" +
                                     "壊れそうに見えるものもあるのにね";
                    sc.animation.CrossFade("chara_runaru@speak", 0.3f);
                }

                if (js.equipitem[2])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_runaru00";
                    picturesprite_chara_face.spriteName = "chara_runaru01";
                    speak.SetActive(true);
                    speaktext.text = "きゃーー！可愛いよミコちゃん\n" +
                                     "そんな衣装まで手に入るなんて…\n" + "う…羨ましい…ッ！！";
                    sc.animation.CrossFade("chara_runaru@speak", 0.3f);
                }
            }

            // Unlike the others, this character's portrait goes through charapic2.
            if (sc.name == "chara_kaicyo")
            {
                BGMplay(0);
                chara_val = 3;
                if (js.equipitem[0])
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    speak.SetActive(true);
                    speaktext.text = "何です？あなたは…\nその制服はうちの学校の後輩ですね" +
                                     "\n駅舎側から来たのですか…";
                    sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
                }

                if (js.equipitem[1])
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    speak.SetActive(true);
                    speaktext.text = "また随分と派手な格好をしていますね\n" +
                                     "風紀を乱すのは慎んでください\n[FFFD77]花壇を荒らすとか駄目ですよ";
                    sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
                }

                if (js.equipitem[2])
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    picturesprite_chara_face.spriteName = "chara_kaicyo01";
                    speak.SetActive(true);
                    speaktext.text = "着ぐるみは…嫌いではないです\nちなみに私は黒猫の方が好きです" +
                                     "\nま…そんなことは別にいいですね";
                    sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
                }
            }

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
                    speaktext.text = "君はミコ君だな…\n君たちも迷ってしまったのか？" +
                                     "\n我々も閉じ込められてしまってな";
                    sc.animation.CrossFade("chara_homare@speak", 0.3f);
                }

                if (js.equipitem[1])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_homare00";
                    speak.SetActive(true);
                    speaktext.text = "コス…ごほん！衣装変えか…\n今回もその力が役立つのかね？\n" +
                                     "本来なら我々生徒会が助けたいのだが…";
                    sc.animation.CrossFade("chara_homare@speak", 0.3f);
                }

                if (js.equipitem[2])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_homare00";
                    picturesprite_chara_face.spriteName = "chara_homare04";
                    speak.SetActive(true);
                    speaktext.text = "またそんな破廉恥な格好を…\n" +
                                     "いやそんなことを言ってる場合ではないな";
                    sc.animation.CrossFade("chara_homare@speak", 0.3f);
                }
            }

            if (sc.name == "chara_bucyo")
            {
                BGMplay(0);
                chara_val = 5;
                if (js.equipitem[0])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_bucyo00";
                    speak.SetActive(true);
                    speaktext.text = "おー！ミコ君やないか！" +
                                     "\nここで生徒会の人らに会ったんやけど\n先にも後にも行けんくて困ってたんや";
                    sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
                }

                if (js.equipitem[1])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_bucyo00";
                    speak.SetActive(true);
                    speaktext.text = "お！「チャイナ服」やな\n" +
                                     "キックで一部のモノは破壊できそうや\n外見的特徴はおだんごと真っ赤な色やろか";
                    sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
                }

                if (js.equipitem[2])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_bucyo00";
                    speak.SetActive(true);
                    speaktext.text = "お！「着ぐるみ」やな\n" +
                                     "身も心も猫で猫の気持ちが分かるとか？\n" + "しかしそれにしても真っ白やなぁ～";
                    sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
                }
            }

            // The cat always opens a dialogue and plays sound 8; only equipitem[2] switches it
            // from a plain description to spoken lines.
            if (sc.name == "chara_cat")
            {
                chara_val = 6;
                CHARASTOP();
                speak.SetActive(true);
                BGMplay(8);
                if (js.equipitem[2])
                {
                    speaktext.text = "にゃ？僕の言葉がわかるにゃか？" +
                                     "\nそれにしても今日は妙に\n人間のお客さんが多いにゃあ";
                    sc.animation.CrossFade("chara_cat@speak", 0.3f);
                }
                else
                {
                    speaktext.text = "\n　にゃ～ん…\n　灰色の猫がいる…野良猫だろう";
                    sc.animation.CrossFade("chara_cat@speak", 0.3f);
                }
            }
        }

        // Each flag moves the display one step, hides the previous marker and clears itself, so it
        // acts once; for example, gameflag[0] swaps FlagBox[0] for FlagBox[1]. Because the checks
        // run in order, flags 0 and 1 set together advance two steps in one frame.
        if (js.gameflag[0])
        {
            FlagBox[1].SetActive(true);
            FlagBox[0].SetActive(false);
            js.gameflag[0] = false;
        }

        if (js.gameflag[1])
        {
            FlagBox[2].SetActive(true);
            FlagBox[1].SetActive(false);
            js.gameflag[1] = false;
        }

        if (js.gameflag[2])
        {
            FlagBox[3].SetActive(true);
            FlagBox[2].SetActive(false);
            js.gameflag[2] = false;
        }

        if (js.gameflag[3])
        {
            FlagBox[4].SetActive(true);
            FlagBox[3].SetActive(false);
            js.gameflag[3] = false;
        }

        if (js.gameflag[4])
        {
            FlagBox[5].SetActive(true);
            FlagBox[4].SetActive(false);
            js.gameflag[4] = false;
        }

        if (js.gameflag[5])
        {
            FlagBox[6].SetActive(true);
            FlagBox[5].SetActive(false);
            js.gameflag[5] = false;
        }

        if (js.gameflag[6])
        {
            FlagBox[7].SetActive(true);
            FlagBox[6].SetActive(false);
            js.gameflag[6] = false;
        }

        // BOXON clears every flag including this one, so the reveal fires once.
        if (js.gameflag[7]) BOXON();
        // Re-evaluated every frame: equipping costume 2 hides next01off and switches the sign to
        // its closed animation, and unequipping reverses it.
        if (js.equipitem[2])
        {
            next01off.SetActive(false);
            simbol.animation.CrossFade("simbol_close", 0.3f);
        }
        else
        {
            next01off.SetActive(true);
            simbol.animation.CrossFade("simbol", 0.3f);
        }
    }

    /// <summary>
    /// Casts a ray from the main camera through the mouse position, up to 100 units, and returns
    /// the hit collider's GameObject, or null on a miss.
    /// </summary>
    public virtual GameObject CLICK()
    {
        Ray a = new Ray();
        RaycastHit w = new RaycastHit();
        a = Camera.main.ScreenPointToRay(Input.mousePosition);
        return !Physics.Raycast(a, out w, 100) ? null : w.collider.gameObject;
    }

    /// <summary>
    /// Enters the frozen state used by every dialogue and action: disables the puniCon on
    /// UIcamera2, clears its flg, shows the click blocker, hides the item, give-up, action and
    /// share icons, and idles the main character. SpeakFalse undoes this.
    /// </summary>
    public virtual void CHARASTOP()
    {
        ((puniCon)UIcamera2.GetComponent(typeof(puniCon))).enabled = false;
        ((puniCon) UIcamera2.GetComponent(typeof(puniCon))).flg = false;
        // Destroys the objects puniCon holds in insObj and insObj2, so none stay on screen during
        // the dialogue.
        Destroy(((puniCon) UIcamera2.GetComponent(typeof(puniCon))).insObj);
        Destroy(((puniCon) UIcamera2.GetComponent(typeof(puniCon))).insObj2);
        clickstop.SetActive(true);
        itemselect.SetActive(false);
        giveup_icon.SetActive(false);
        action_icon.SetActive(false);
        twitter_icon.SetActive(false);
        mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
    }

    /// <summary>
    /// Run by Unity as a coroutine when a collider enters this trigger; only the object named
    /// chara_miko2 ends the stage.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "chara_miko2")
        {
            // The fade tween plays first and CHARASTOP blocks further clicks while the clear
            // sequence runs.
            ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
            ef2.Play(true);
            fadein.SetActive(true);
            CHARASTOP();
            // The stage clear banner appears 0.6 s after entry, and the scene changes 1.4 s later,
            // 2.0 s in total.
            yield return new WaitForSeconds(0.6f);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4f);
            // Set just before leaving, so stage 05 is unlocked only when the whole sequence
            // completes.
            StageSaveFlag.stage05 = 1;
            Application.LoadLevel("stageselect");
        }
    }

    /// <summary>
    /// Closes a dialogue: clears the text, re-enables puniCon, hides every portrait, item and memo
    /// picture, restores the HUD icons, and idles the main character and the character in
    /// chara_val. flg is not restored here.
    /// </summary>
    public virtual void SpeakFalse()
    {
        speaktext.text = string.Empty;
        clickstop.SetActive(false);
        ((puniCon)UIcamera2.GetComponent(typeof(puniCon))).enabled = true;
        charapic.SetActive(false);
        charapic2.SetActive(false);
        charapic_face.SetActive(false);
        itempic.SetActive(false);
        itempic_mini.SetActive(false);
        memopic.SetActive(false);
        speak.SetActive(false);
        itemselect.SetActive(true);
        giveup_icon.SetActive(true);
        action_icon.SetActive(true);
        twitter_icon.SetActive(true);
        mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
        // chara_val is not reset, so a later close idles the same character again.
        if (chara_val == 1)
            chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
        if (chara_val == 2)
            chara_runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
        if (chara_val == 3)
            chara_kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
        if (chara_val == 4)
            chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
        if (chara_val == 5)
            chara_bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
        if (chara_val == 6)
            chara_cat.animation.CrossFade("chara_cat@idel", 0.3f);
    }

    /// <summary>
    /// Opens the give-up confirmation and freezes input behind it.
    /// </summary>
    public virtual void GiveupSel()
    {
        BGMplay(0);
        giveup.SetActive(true);
        CHARASTOP();
    }

    /// <summary>
    /// Leaves for stage select without touching StageSaveFlag, so giving up records no progress.
    /// </summary>
    public virtual void GiveupOK()
    {
        BGMplay(0);
        Application.LoadLevel("stageselect");
    }

    /// <summary>
    /// Plays sound 7, hides the confirmation and returns to normal play through SpeakFalse.
    /// </summary>
    public virtual void GiveupNG()
    {
        BGMplay(7);
        giveup.SetActive(false);
        SpeakFalse();
    }

    public virtual void TWT() => Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://games.example/app.htm&text=",WWW.EscapeURL("現在４面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"))); 
    /// <summary>
    /// Coroutine playing the action of each equipped costume slot 0 to 5: freeze input, play the
    /// pose, switch on that slot's hit collider for about 0.1 s, return to idle, then close with
    /// SpeakFalse. For slot 0 the waits add up to 0.1 + 0.5 + 0.1 + 0.3 + 0.3 = 1.3 s.
    /// </summary>
    public virtual IEnumerator ACTION()
    {
        if (js.equipitem[0])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
            yield return new WaitForSeconds(0.5f);
            // WakeUp makes the physics engine process the freshly enabled collider, so its
            // contacts register within the short active window.
            action_col[0].SetActive(true);
            action_col[0].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[0].SetActive(false);
            yield return new WaitForSeconds(0.3f);
            mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }

        // Slot 1 plays sound 9 at the same moment its collider turns on.
        if (js.equipitem[1])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@china", 0.3f);
            yield return new WaitForSeconds(0.5f);
            BGMplay(9);
            action_col[1].SetActive(true);
            action_col[1].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[1].SetActive(false);
            yield return new WaitForSeconds(0.3f);
            mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }

        // Slot 2 plays sound 8 0.1 s into the pose and enables its collider 0.3 s later, 1.5 s in
        // total.
        if (js.equipitem[2])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@cat", 0.3f);
            yield return new WaitForSeconds(0.1f);
            BGMplay(8);
            yield return new WaitForSeconds(0.3f);
            action_col[2].SetActive(true);
            action_col[2].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[2].SetActive(false);
            yield return new WaitForSeconds(0.6f);
            mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }

        // Slot 3 plays sound 10 0.1 s before its collider turns on.
        if (js.equipitem[3])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@gun", 0.3f);
            yield return new WaitForSeconds(0.3f);
            BGMplay(10);
            yield return new WaitForSeconds(0.1f);
            action_col[3].SetActive(true);
            action_col[3].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[3].SetActive(false);
            yield return new WaitForSeconds(0.6f);
            mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }

        // Slot 4 plays sound 11 0.2 s before its collider turns on.
        if (js.equipitem[4])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@god", 0.3f);
            yield return new WaitForSeconds(0.2f);
            BGMplay(11);
            yield return new WaitForSeconds(0.2f);
            action_col[4].SetActive(true);
            action_col[4].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[4].SetActive(false);
            yield return new WaitForSeconds(0.6f);
            mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }

        // Slot 5 plays no sound; the two back-to-back waits give 0.4 s between the pose and the
        // collider.
        if (js.equipitem[5])
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@kime", 0.3f);
            yield return new WaitForSeconds(0.1f);
            yield return new WaitForSeconds(0.3f);
            action_col[5].SetActive(true);
            action_col[5].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[5].SetActive(false);
            yield return new WaitForSeconds(0.6f);
            mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
    }

    /// <summary>
    /// Final progress step: shows the message, swaps none for box, and resets all eight gameflags
    /// and FlagBox markers, so the stepped display starts empty again.
    /// </summary>
    public virtual void BOXON()
    {
        CHARASTOP();
        BGMplay(5);
        speak.SetActive(true);
        speaktext.text = "\n　[FFFD77]花壇の中央に箱が出てきた！";
        box.SetActive(true);
        none.SetActive(false);
        js.gameflag[0] = false;
        js.gameflag[1] = false;
        js.gameflag[2] = false;
        js.gameflag[3] = false;
        js.gameflag[4] = false;
        js.gameflag[5] = false;
        js.gameflag[6] = false;
        js.gameflag[7] = false;
        FlagBox[0].SetActive(false);
        FlagBox[1].SetActive(false);
        FlagBox[2].SetActive(false);
        FlagBox[3].SetActive(false);
        FlagBox[4].SetActive(false);
        FlagBox[5].SetActive(false);
        FlagBox[6].SetActive(false);
        FlagBox[7].SetActive(false);
    }

    /// <summary>
    /// Replaces the effect channel's clip and restarts it from the start; BGMno must be a valid
    /// index into BGM as configured.
    /// </summary>
    public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }

    /// <summary>
    /// Same as BGMplay, but for the second channel and BGM2.
    /// </summary>
    public virtual void BGM2play(int BGMno)
    {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    /// <summary>
    /// Clears chara_val and val; after this, SpeakFalse returns no character to idle until one is
    /// clicked again.
    /// </summary>
    public virtual void Main()
    {
        chara_val = 0;
        val = 0;
    }
}
