/*
 * Runs one stage of a click-driven adventure: it answers mouse clicks on scene objects with
 * dialogue, sprites and sound cues, opens paths based on the equipped costume, and ends the stage
 * in one of two ways. Each frame, Update casts a ray through CLICK and matches the hit object's
 * name. Every branch locks input with CHARASTOP before it fills the speech box, and SpeakFalse
 * undoes that lock and hands control back. Shared state lives in the Game_item_miko component js
 * (item, equipitem and gameflag arrays) and in the static StageSaveFlag, which brings the sound
 * setting in and stores stage results. Coroutines time the reunion dialogue, the seed reset, the
 * costume actions and the fade-outs that load the stage select scene.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class Click_Stage08taro : MonoBehaviour
{
    /// <summary>
    /// Clip table read by BGMplay. Each interaction picks its cue by index, for example 0 before
    /// most dialogue, 2 on the box pickup and 6 at either stage end.
    /// </summary>
    public AudioClip[] BGM;
    public AudioSource audioSource;
    /// <summary>
    /// Second clip table, played on audioSource2 through BGM2play. Start plays or silences
    /// audioSource2 according to the saved sound setting.
    /// </summary>
    public AudioClip[] BGM2;
    public AudioSource audioSource2;
    /// <summary>
    /// Shown when sound is on and hidden when it is off, in Start only.
    /// </summary>
    public GameObject BGMBOX;
    public UILabel speaktext;
    public GameObject speak;
    public GameObject flame;
    public GameObject flame02;
    public GameObject flame03;
    public GameObject flame04;
    public GameObject UIcamera;
    public GameObject UIcamera2;
    public GameObject chara_miko;
    public GameObject chara_runaru;
    public GameObject chara_kaicyo;
    public GameObject chara_homare;
    public GameObject chara_cat;
    public GameObject chara_miwa;
    /// <summary>
    /// Code of the character last clicked (1, 3, 4, 6 or 8). SpeakFalse reads it to return that
    /// character to its resting animation.
    /// </summary>
    public int chara_val;
    /// <summary>
    /// Step counter for speaknext. The chara_miko2 click sets it to 0 right before the first call,
    /// so the first step shown is 1.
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
    public GameObject charapic_face;
    public GameObject charapic2;
    /// <summary>
    /// Shown by CHARASTOP and hidden by SpeakFalse, so it is active whenever dialogue or an action
    /// sequence holds control.
    /// </summary>
    public GameObject clickstop;
    public GameObject mainchara;
    public GameObject itemselect;
    /// <summary>
    /// Each blocker is hidden while the matching flag equipitem[1], [2] or [3] is set and shown
    /// otherwise. Update applies this every frame.
    /// </summary>
    public GameObject stop01;
    public GameObject stop02;
    public GameObject stop03;
    public GameObject simbol01;
    public GameObject simbol02;
    public GameObject simbol03;
    public GameObject gate01;
    public GameObject gate02;
    public GameObject box;
    public GameObject seed1;
    public GameObject seed2;
    public GameObject seed3;
    public GameObject flower1;
    public GameObject flower2;
    public GameObject flower3;
    public GameObject stageclear;
    public GameObject stageclear2;
    public GameObject anotheropen;
    public GameObject simbol;
    public GameObject giveup;
    public GameObject giveup_icon;
    public GameObject action_icon;
    /// <summary>
    /// Hit volumes used by ACTION, one per costume index 0 to 5. Each one is active for only 0.1
    /// seconds per action.
    /// </summary>
    public GameObject[] action_col;
    public GameObject twitter_icon;
    public GameObject fadein;
    public TweenAlpha ef2;
    public GameObject aa;
    /// <summary>
    /// Shared item state taken from aa in Start. item marks obtained items, equipitem the worn
    /// costume, and gameflag the puzzle progress read at the end of each click.
    /// </summary>
    public Game_item_miko js;
    /// <summary>
    /// Object hit by the most recent click, or null when the ray hit nothing.
    /// </summary>
    public GameObject sc;

    /// <summary>
    /// Default arrays. Values assigned in the Inspector replace them when Unity deserializes the
    /// component.
    /// </summary>
    public Click_Stage08taro()
    {
        BGM = new AudioClip[6];
        BGM2 = new AudioClip[3];
        action_col = new GameObject[6];
    }

    public virtual void Start()
    {
        // Must run before any click handling, because nearly every branch below reads js.
        js = (Game_item_miko) aa.GetComponent(typeof(Game_item_miko));
        // A value of 0 plays audioSource2 and 1 silences it. Any other value leaves audioSource2
        // as the scene set it.
        if (StageSaveFlag.soundONOFF == 0)
        {
            BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
        }

        if (StageSaveFlag.soundONOFF == 1)
        {
            audioSource2.mute = true;
            audioSource2.Stop();
            BGMBOX.SetActive(false);
        }

        // The stage opens with the clear-condition message, so input is locked first and stays
        // locked until SpeakFalse runs.
        CHARASTOP();
        BGMplay(0);
        speak.SetActive(true);
        // Items 0 to 2 are granted at stage start. Index 3 is set only by opening the box below.
        js.item[0] = true;
        js.item[1] = true;
        js.item[2] = true;
        speaktext.text = "\n[FFFF00]ステージ08　クリア条件\n「ミコと合流しよう」";
    }

    public virtual void Update()
    {
        // Re-enabled every frame, so a Sel_col click hides UIcamera2 only until the next Update.
        UIcamera2.SetActive(true);
        if (Input.GetMouseButtonDown(0))
        {
            sc = CLICK();
            // A click on empty space returns here. That skips the seed check and also the costume
            // gates for this frame.
            if (!sc) return;
            if (sc.name == "Sel_col") UIcamera2.SetActive(false);

            // item[3] doubles as the box-opened flag. The first click grants the armour, plays the
            // lid animation, shows chara_miko and swaps gate01 for gate02. Later clicks only
            // report that the box is empty.
            if (sc.name == "obj_box")
            {
                if (js.item[3])
                {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = "\n　からっぽ！";
                    return;
                }

                CHARASTOP();
                flame.SetActive(false);
                itempic.SetActive(true);
                picturesprite_item.spriteName = "Get_icon09";
                speak.SetActive(true);
                BGMplay(2);
                speaktext.text =
                    "　\n[FFFF00]　　西洋甲冑を手に入れた！\n[FFFFFF]　こんな重そうなのを持ち歩くの…？";
                js.item[3] = true;
                sc.animation.CrossFade("box@open", 0.3f);
                chara_miko.SetActive(true);
                gate01.SetActive(false);
                gate02.SetActive(true);
                return;
            }

            // Like all the object branches up to plaza_Poster, each shine object only shows text
            // and returns early, so none of them reaches the seed check at the end.
            if (sc.name == "obj_shine0")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n　何か落ちている…[FFFD77]球根だろうか　\n　少し赤みがかっている気がする";
                return;
            }

            if (sc.name == "obj_shine1")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n　何か落ちている…[FFFD77]球根だろうか　\n　少し黄色っぽい気がする";
                return;
            }

            if (sc.name == "obj_shine2")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n　何か落ちている…[FFFD77]球根だろうか　\n　少し紫色に咲きそう気がする";
                return;
            }

            if (sc.name == "office_bookstand")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n色々な本が入っているね\nもう動く気配はなさそうだよ";
                return;
            }

            if (sc.name == "office_radio")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "ザ…ザザ…聞こえますか…\n[FFFD77]この地に迷い込んだあなた達の中に一人\nそっくりに化けている偽物がいます\nそれを見つけ出して下さい";
                return;
            }

            if (sc.name == "platform_Signboard01")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nすっかり錆びついた駅名標だね\nそれにしても「きさらぎ」ってどこ？";
                return;
            }

            if (sc.name == "platform_Signboard02")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n随分ボロボロの駅名標だよね\n「きさらぎ駅」と書かれているよ";
                return;
            }

            if (sc.name == "Beverages")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n自動販売機だよ\nもう売り切れ状態みたい";
                return;
            }

            if (sc.name == "woodbox")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n年季の入った木箱だ…\nミコちゃんなら壊せるだろうね";
                return;
            }

            if (sc.name == "station_Dustbox")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n木製のゴミ箱だ…何年もここで\nゴミを食べ続けてきたんだろうね";
                return;
            }

            if (sc.name == "station_Watch")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nたぶん壊れてるんだと思う\n既に時を刻むのをやめているよ";
                return;
            }

            if (sc.name == "Poster")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n色とりどりのポスターだ…\nとりあえずは関係なさそうかな";
                return;
            }

            if (sc.name == "station_Poster02")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n[FFFD77]赤色のポスターがあるけど\nそれに「１」って数字が書き殴ってある…";
                return;
            }

            if (sc.name == "station_Poster03")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n[FFFD77]黄色のポスターがあるよ\nそれに「３」って数字が書き殴ってある…";
                return;
            }

            if (sc.name == "station_Poster04")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n時刻表が貼られてるけど\nそもそもこの駅って機能してるのかな";
                return;
            }

            if (sc.name == "plaza_Board")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n共同掲示板のようなものかな\n黒板のようなタイプみたい";
                return;
            }

            if (sc.name == "plaza_Stop")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nしっかりした板で封鎖されているよ\n先へは進めなさそうだね…";
                return;
            }

            if (sc.name == "plaza_Busstop")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nうわ…古いバス停の標識柱だ\n「現在運行は休止しています」だって";
                return;
            }

            if (sc.name == "plaza_Poster")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n古い広告とかって面白いよね\nゲームのチラシとか好きだよ";
                return;
            }

            // Character branches do not return, so after the dialogue the click still reaches the
            // seed check below. The costume blocks are independent ifs: with several equipitem
            // flags set, each later block overwrites the text and sprite of the earlier ones.
            if (sc.name == "chara_kaicyo")
            {
                BGMplay(0);
                // Stored so SpeakFalse can return this character to its sitting animation.
                chara_val = 3;
                if (js.equipitem[0])
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    speak.SetActive(true);
                    speaktext.text = "確かにラジオが意味深なことを\n一方的に語りかけていますね\n腑に落ちない点もありますが\n今は皆を集めた方がいいかもですね";
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
                }

                if (js.equipitem[1])
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    speak.SetActive(true);
                    speaktext.text = "白衣というよりメガネが\n役に立ってる気もしますが…\nまあイメージは大事ですからね";
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
                }

                if (js.equipitem[2])
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    picturesprite_chara_face.spriteName = "chara_kaicyo03";
                    speak.SetActive(true);
                    speaktext.text = "正直なところ衣装について\n語るべきことがもうない時は\nこっちもちょっと困っています";
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
                }

                if (js.equipitem[3])
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    speak.SetActive(true);
                    speaktext.text = "あちこちに水を撒いてはダメですよ\n[FFFD77]水を欲しがっているもの[FFFFFF]に\nちゃんと差し上げて下さい";
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
                }

                if (js.equipitem[4])
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    speak.SetActive(true);
                    speaktext.text = "いきなり目の前に現れた箱に\nそんなものが入っていたのですか\nこれは奇怪な…";
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
                }
            }

            // Same line whatever costume is worn. chara_val 4 lets SpeakFalse restore this
            // character's idle animation.
            if (sc.name == "chara_homare")
            {
                BGMplay(0);
                chara_val = 4;
                CHARASTOP();
                charapic.SetActive(true);
                picturesprite_chara.spriteName = "chara_homare00";
                speak.SetActive(true);
                speaktext.text = "お！…おお…タロウマル君か…\nなんだか様子が変なのだ\n[DF5464]今この先に進むのはよくない…\n引き返してまず謎をとくべきだ";
                sc.animation.CrossFade("chara_homare@speak", 0.3f);
            }

            // Same pattern as chara_kaicyo, but it uses charapic instead of charapic2. Some
            // costumes also set a face overlay sprite.
            if (sc.name == "chara_miwa")
            {
                BGMplay(0);
                chara_val = 8;
                if (js.equipitem[0])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    speak.SetActive(true);
                    speaktext.text = "タロウマルさん…\nえ？ミコさん達と合流する？\nそうですか今回もあの人たち\n巻き込まれてたんですねェ…くふふ…";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }

                if (js.equipitem[1])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    speak.SetActive(true);
                    speaktext.text = "白衣といえば我々オカ研も\nもっている衣装なんですよねぇ";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }

                if (js.equipitem[2])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    picturesprite_chara_face.spriteName = "chara_miwa04";
                    speak.SetActive(true);
                    speaktext.text = "なぜか商売人というと\n関西って感じがしてしまいますね\nサギヤマ部長さんも来てるんですよね？\nだ…大丈夫でしょうか…";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }

                if (js.equipitem[3])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    picturesprite_chara_face.spriteName = "chara_miwa01";
                    speak.SetActive(true);
                    speaktext.text = "水はもう結構ですよ…\nちなみに私はコーヒーより紅茶派です\nああ…早く帰ってアールグレイが飲みたい";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }

                if (js.equipitem[4])
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    picturesprite_chara_face.spriteName = "chara_miwa01";
                    speak.SetActive(true);
                    speaktext.text = "甲冑ですか…アーマーナイト？\n堅い強い遅い…といった感じでしょうか\nまあ色々うろつきましたし\n[FFFD77]何か変化が起きてないですかね？";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }
            }

            // The reunion returns early and hands over to speaknext. val is set to 0 first, so the
            // first call shows step 1. flame03 replaces flame02 as the visible frame.
            if (sc.name == "chara_miko2")
            {
                BGMplay(0);
                chara_val = 1;
                CHARASTOP();
                speak.SetActive(true);
                flame03.SetActive(true);
                flame02.SetActive(false);
                val = 0;
                StartCoroutine_Auto(speaknext());
                return;
            }

            // The only branch that plays cue 8. Like the other character branches, it falls
            // through to the seed check.
            if (sc.name == "chara_cat")
            {
                chara_val = 6;
                CHARASTOP();
                speak.SetActive(true);
                BGMplay(8);
                speaktext.text = "\n　にゃ～ん…\n　灰色の猫がいる…野良猫だろう";
                sc.animation.CrossFade("chara_cat@speak", 0.3f);
            }

            // Seed check, run after any click that did not return early, when flags 4, 5 and 6 are
            // all set. If gameflag[0] is already set, the box appears and the three flags clear.
            // Otherwise SEEDOFF resets the puzzle and sets gameflag[0]. So the first full set only
            // resets, and a second full set reveals the box.
            if (js.gameflag[4] && js.gameflag[5] && js.gameflag[6])
            {
                if (js.gameflag[0])
                {
                    BGMplay(16);
                    box.SetActive(true);
                    js.gameflag[4] = false;
                    js.gameflag[5] = false;
                    js.gameflag[6] = false;
                }
                else
                {
                    // StartCoroutine runs SEEDOFF up to its first yield at once, so the flags are
                    // already cleared and the next click will not trigger the check again.
                    StartCoroutine_Auto(SEEDOFF());
                }
            }
        }

        // Costume gates, outside the click block, so they run every frame. Equipping costume 1, 2
        // or 3 hides its blocker and switches its symbol to the closed animation, and unequipping
        // restores both. CrossFade is issued again every frame with the same clip.
        if (js.equipitem[1] == true)
        {
            stop01.SetActive(false);
            simbol01.animation.CrossFade("simbol_close", 0.3f);
        }
        else
        {
            stop01.SetActive(true);
            simbol01.animation.CrossFade("simbol", 0.3f);
        }

        if (js.equipitem[2] == true)
        {
            stop02.SetActive(false);
            simbol02.animation.CrossFade("simbol_close", 0.3f);
        }
        else
        {
            stop02.SetActive(true);
            simbol02.animation.CrossFade("simbol", 0.3f);
        }

        if (js.equipitem[3] == true)
        {
            stop03.SetActive(false);
            simbol03.animation.CrossFade("simbol_close", 0.3f);
        }
        else
        {
            stop03.SetActive(true);
            simbol03.animation.CrossFade("simbol", 0.3f);
        }
    }

    /// <summary>
    /// Casts a ray from the main camera through the mouse position and returns the object whose
    /// collider it hits first.
    /// </summary>
    public virtual GameObject CLICK()
    {
        var ray = new Ray();
        var ha = new RaycastHit();
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Hits farther than 100 units count as a miss and give null, which Update treats as no
        // click.
        return !Physics.Raycast(ray, out ha, 100) ? null : ha.collider.gameObject;
    }

    /// <summary>
    /// Locks player input for dialogue or an action. It switches off the puniCon_taro controller on
    /// UIcamera2, raises clickstop, hides the item, give-up, action and share icons, and puts the
    /// main character into idle.
    /// </summary>
    public virtual void CHARASTOP()
    {
        ((puniCon_taro) UIcamera2.GetComponent(typeof(puniCon_taro))).enabled = false;
        ((puniCon_taro) UIcamera2.GetComponent(typeof(puniCon_taro))).flg = false;
        // Destroys the controller's insObj and insObj2 and clears flg. SpeakFalse later re-enables
        // the component but does not set flg again.
        UnityEngine.Object.Destroy(((puniCon_taro) UIcamera2.GetComponent(typeof(puniCon_taro))).insObj);
        UnityEngine.Object.Destroy(((puniCon_taro) UIcamera2.GetComponent(typeof(puniCon_taro))).insObj2);
        clickstop.SetActive(true);
        itemselect.SetActive(false);
        giveup_icon.SetActive(false);
        action_icon.SetActive(false);
        twitter_icon.SetActive(false);
        mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
    }

    /// <summary>
    /// Unity runs this trigger message as a coroutine because it returns IEnumerator. Only a
    /// collider named chara_taro2 counts. The screen fades, stageclear2 appears after 0.6 s, and
    /// 1.4 s later stageBAD02 is set to 1 and stage select loads, 2 seconds in all.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "chara_taro2")
        {
            // Plays the fade tween before activating its object, so the fade starts on the frame
            // the object appears.
            ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            CHARASTOP();
            yield return new WaitForSeconds(0.6f);
            stageclear2.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4f);
            StageSaveFlag.stageBAD02 = 1;
            Application.LoadLevel("stageselect");
        }
    }

    /// <summary>
    /// Each call raises val by one and shows the matching reunion line, switching portraits and the
    /// two characters' animations. Step 4 closes the dialogue and ends the stage.
    /// </summary>
    public virtual IEnumerator speaknext()
    {
        val++;
        print(val + 1);
        BGMplay(0);
        // Worked example: the chara_miko2 click sets val to 0 and starts this coroutine, so val
        // becomes 1 and Miko's first line shows. The next call gives step 2, then step 3.
        if (val == 1)
        {
            charapic2.SetActive(true);
            picturesprite_chara2.spriteName = "chara_miko+00";
            chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "タロマル！";
        }

        if (val == 2)
        {
            charapic2.SetActive(false);
            mainchara.animation.CrossFade("chara_taromaru@speak", 0.3f);
            chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "ミコちゃん！\n良かった無事だったんだね…\nあの…さっきはごめんね？";
        }

        if (val == 3)
        {
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_miko+00";
            picturesprite_chara_face.spriteName = "chara_miko+03";
            chara_miko.animation.CrossFade("chara_miko@speak", 0.3f);
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            speaktext.text = "そんなのは…もういいわよ\nと…とりあえず現状報告するわよ！";
        }

        // Final step: hides the dialogue, fades out, shows stageclear after 0.6 s, and after 2
        // more seconds records stage09taro = 1 and loads stage select. Calls beyond this point
        // match no step and change only the counter and the cue.
        if (val == 4)
        {
            speak.SetActive(false);
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.6f);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(2);
            StageSaveFlag.stage09taro = 1;
            Application.LoadLevel("stageselect");
        }
    }

    /// <summary>
    /// Undoes CHARASTOP. It clears the text, hides every dialogue and item picture, restores the
    /// icons and re-enables the controller. chara_val decides which character goes back to rest.
    /// Values 0 and 1 have no case, so those characters keep their current animation.
    /// </summary>
    public virtual void SpeakFalse()
    {
        speaktext.text = string.Empty;
        clickstop.SetActive(false);
        ((puniCon_taro) UIcamera2.GetComponent(typeof(puniCon_taro))).enabled = true;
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
        if (chara_val == 3) chara_kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
        if (chara_val == 4) chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
        if (chara_val == 6) chara_cat.animation.CrossFade("chara_cat@idel", 0.3f);
        if (chara_val == 8) chara_miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
    }

    /// <summary>
    /// Shows the give-up prompt and locks input while it is open.
    /// </summary>
    public virtual void GiveupSel()
    {
        BGMplay(0);
        giveup.SetActive(true);
        CHARASTOP();
    }

    /// <summary>
    /// Leaves for stage select and records no stage flag.
    /// </summary>
    public virtual void GiveupOK()
    {
        BGMplay(0);
        Application.LoadLevel("stageselect");
    }

    /// <summary>
    /// Plays cue 7, closes the prompt and returns control through SpeakFalse.
    /// </summary>
    public virtual void GiveupNG()
    {
        BGMplay(7);
        giveup.SetActive(false);
        SpeakFalse();
    }

    /// <summary>
    /// Appends the URL-escaped progress message to a fixed share address and opens the result in
    /// the system browser.
    /// </summary>
    public virtual void TWT() => Application.OpenURL(
        RuntimeServices.op_Addition("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text=",
            WWW.EscapeURL("現在８面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」")));

    /// <summary>
    /// Clears gameflag 1 to 6 and sets gameflag[0] before the first yield. After 0.5 s it closes
    /// the three flowers, shows the three seeds again and returns control through SpeakFalse.
    /// </summary>
    public virtual IEnumerator SEEDOFF()
    {
        CHARASTOP();
        BGMplay(17);
        js.gameflag[4] = false;
        js.gameflag[5] = false;
        js.gameflag[6] = false;
        js.gameflag[1] = false;
        js.gameflag[2] = false;
        js.gameflag[3] = false;
        js.gameflag[0] = true;
        yield return new WaitForSeconds(0.5f);
        flower1.animation.CrossFade("flower@close", 0.3f);
        flower2.animation.CrossFade("flower@close", 0.3f);
        flower3.animation.CrossFade("flower@close", 0.3f);
        seed1.SetActive(true);
        seed2.SetActive(true);
        seed3.SetActive(true);
        SpeakFalse();
    }

    /// <summary>
    /// Plays one timed move for each equipitem flag that is set, in index order 0 to 5. Each move
    /// locks input, plays a pose, enables action_col[i] and wakes its rigidbody, disables it 0.1 s
    /// later, then returns to idle and calls SpeakFalse. For index 0 this takes 0.1 + 0.5 + 0.1 +
    /// 0.3 + 0.3 = 1.3 s. If several flags are set, the moves run one after another.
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
            // WakeUp makes the freshly enabled body simulate at once, so contacts can register
            // within the 0.1 s window before it is disabled again.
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
            // Unlike the other moves, this one plays its cue 0.3 s before the hit volume appears,
            // not at the same moment.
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
            // Here the cue starts together with the pose, before the 0.4 s wait.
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
    /// Replaces whatever clip audioSource was playing, so each new cue cuts off the previous one.
    /// </summary>
    public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }

    /// <summary>
    /// Same as BGMplay, but on audioSource2, the source that Start mutes when sound is off.
    /// </summary>
    public virtual void BGM2play(int BGMno)
    {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    /// <summary>
    /// Resets the character code and the dialogue step to 0.
    /// </summary>
    public virtual void Main()
    {
        chara_val = 0;
        val = 0;
    }
}
