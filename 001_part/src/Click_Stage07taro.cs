/*
 * Runs stage seven's point-and-click scene: Update raycasts each mouse click and uses the hit
 * object's name to show a message, advance a puzzle flag or start a multi-step talk. Puzzle
 * progress lives in the item, equipitem and gameflag arrays of the Game_item_miko component
 * fetched in Start, so the dustbin, the character talks and the radio all read and write the same
 * entries. CHARASTOP freezes player control and hides the HUD whenever a message or action begins,
 * and SpeakFalse undoes this when it ends. The stage ends through the goal trigger or through the
 * radio talk's last step; both fade out, write StageSaveFlag.stage08taro = 1 and load the stage
 * select scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Click_Stage07taro : MonoBehaviour
{
    /// <summary>
    /// Clips played through audioSource by BGMplay; the index each call passes picks the clip, so
    /// the Inspector order of this array decides which sound each event makes.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];
    public AudioSource audioSource;
    /// <summary>
    /// Clips for audioSource2, played by BGM2play; Start plays or mutes that source according to
    /// StageSaveFlag.soundONOFF.
    /// </summary>
    public AudioClip[] BGM2 = new AudioClip[3];
    public AudioSource audioSource2;

    /// <summary>
    /// Shown only when sound is on (soundONOFF 0) and hidden when it is off (1).
    /// </summary>
    public GameObject BGMBOX;

    public UILabel speaktext;
    public GameObject speak;

    /// <summary>
    /// flame02, flame03 and flame04 are swapped by the scripted talks: the Homare pocket talk hides
    /// flame02 and shows flame03, the radio talk shows flame04, and speaknext's last step shows
    /// flame02 again.
    /// </summary>
    public GameObject flame;
    public GameObject flame02;
    public GameObject flame03;
    public GameObject flame04;

    public GameObject UIcamera; //視点変更用UIカメラ
    public GameObject UIcamera2; //UIサムネ切り替え用（それぞれ機能固定するとうまくいかないので分けている）

    public GameObject chara_taromaru;   //主人公
    public GameObject chara_runaru;     //解説おじさん
    public GameObject chara_kaicyo;     //解説おじさんに化けたやつ
    public GameObject chara_homare;     //ホマレ手元での会話用
    public GameObject chara_cat;        //ホマレ手元での会話用
    public GameObject chara_miwa;       //ホマレ手元での会話用

    /// <summary>
    /// Read by SpeakFalse to pick which character goes back to its rest animation: 3 chara_kaicyo,
    /// 4 chara_homare, 6 chara_cat, 8 chara_miwa. It is not cleared when a talk ends.
    /// </summary>
    public int chara_val;               //キャラ差分変更用（ホマレと会話した時用）
    /// <summary>
    /// Step counter for speaknext and speaknext2; callers set it to 0 first and each call adds 1
    /// before choosing its line, so the first call shows step 1.
    /// </summary>
    public int val;                     //謎解き進行度

    public UISprite picturesprite_memo;         //メモ画像を入れる用
    public UISprite picturesprite_item;         //アイテム画像を入れる用
    public UISprite picturesprite_item_mini;    //ミニアイテム画像を入れる用
    public UISprite picturesprite_chara;         //キャラ画像を入れる用
    public UISprite picturesprite_chara_face;         //キャラ表情画像を入れる用

    public GameObject memopic;
    public GameObject itempic;
    public GameObject itempic_mini;
    public GameObject itempic_get;
    public GameObject charapic;
    public GameObject charapic_face;
    public GameObject charapic2;

    public GameObject clickstop;
    public GameObject mainchara;
    public GameObject itemselect;
    public GameObject bookbox;
    public GameObject stageclear;
    public GameObject anotheropen;
    public GameObject simbol;
    public GameObject giveup;
    public GameObject giveup_icon;
    public GameObject action_icon;
    /// <summary>
    /// One collider object per costume action, indexed like js.equipitem 0 to 5; ACTION switches
    /// the matching one on for 0.1 seconds.
    /// </summary>
    public GameObject[] action_col = new GameObject[6];
    public GameObject twitter_icon;
    public GameObject fadein;
    /// <summary>
    /// TweenAlpha on fadein, fetched again right before each fade.
    /// </summary>
    public TweenAlpha ef2;
    public GameObject aa;
    /// <summary>
    /// Shared puzzle state taken from the component on aa; its item, equipitem and gameflag arrays
    /// are read here only by fixed index.
    /// </summary>
    public Game_item_miko js;
    /// <summary>
    /// Object hit by the latest click, or null when the click hit nothing.
    /// </summary>
    public GameObject sc;

    public virtual void Start()
    {
        // Must run before any click is handled, since almost every branch in Update reads js.
        js = (Game_item_miko) aa.GetComponent(typeof(Game_item_miko));

        //BGM ON
        if (StageSaveFlag.soundONOFF == 0)
        {
            // Sound flag 0 means on and 1 means off; any other value skips both blocks and leaves
            // audioSource2 as the scene set it.
            this.BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
        }

        //BGM OFF
        if (StageSaveFlag.soundONOFF == 1)
        {
            audioSource2.mute = true;
            audioSource2.Stop();
            this.BGMBOX.SetActive(false);
        }

        // Opens the clear-condition message with player control frozen; it stays until SpeakFalse
        // closes it.
        CHARASTOP();
        BGMplay(0);
        speak.SetActive(true);
        // Gives the first two items at stage start, whatever was set before.
        js.item[0] = true;
        js.item[1] = true;
        speaktext.text = "\n[FFFF00]ステージ07　クリア条件\n「何か新しい発見をしよう」";
    }

    public virtual void Update()
    {
        // Switched on again every frame, so a click on Sel_col hides this camera only until the
        // next Update.
        UIcamera2.SetActive(true);

        if (Input.GetMouseButtonDown(0))
        {
            // Raycast under the cursor; the hit object's name selects one of the branches below.
            sc = CLICK();
            if (! sc) return; //何もない所をクリックしたら終了
            if (sc.name == "Sel_col")  UIcamera2.SetActive(false);
            //クリックイベント
            //■office
            if (sc.name == "office_bookstand")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n色々な本が入っているね\nもう動く気配はなさそうだよ";
            }

            else if (sc.name == "office_radio")
            {
                // gameflag[5] is set by the last step of speaknext, when the battery is found
                // during the Homare talk; only after that does the radio start the ending talk.
                if (js.gameflag[5])
                {
                    CHARASTOP();
                    speak.SetActive(true);
                    flame04.SetActive(true);
                    flame02.SetActive(false);

                    // Reset so the first run of speaknext2 shows step 1; each later run of the
                    // coroutine moves one step further.
                    val = 0;
                    StartCoroutine(speaknext2());
                }
                else
                {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = "\n随分と古いラジオだなぁ…\nでもどうも[FFFD77]電池切れのようだね";
                }
            }

            //■platform
            else if (sc.name == "platform_Signboard01")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nすっかり錆びついた駅名標だね\nそれにしても「きさらぎ」ってどこ？";
            }
            else if (sc.name == "platform_Signboard02")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n随分ボロボロの駅名標だよね\n「きさらぎ駅」と書かれているよ";
            }

            else if (sc.name == "Beverages")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n自動販売機だよ\nもう売り切れ状態みたい";
            }

            else if (sc.name == "woodbox")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n年季の入った木箱だ…\nミコちゃんなら壊せるだろうね";
            }

            //■station
            else if (sc.name == "station_Dustbox")
            {
                CHARASTOP();
                BGMplay(0);

                // gameflag 0 to 3 work as a click counter checked from the highest down. Trace:
                // click 1 sets [0], click 2 sets [1], click 3 sets [2], click 4 sets [3], and
                // click 5 finds [3] set and gives the waiter costume.
                if (js.gameflag[4])
                {
                    speak.SetActive(true);
                    speaktext.text = "\n木製のゴミ箱だ…\n流石にもう何も入っていないよ";
                }
                else if (js.gameflag[3])
                {
                    flame.SetActive(false);
                    itempic.SetActive(true);
                    picturesprite_item.spriteName = "Get_icon08";
                    speak.SetActive(true);
                    // Item jingle; it comes after BGMplay(0) above, so it replaces that click
                    // sound.
                    BGMplay(2);
                    speaktext.text = "　\n[FFFF00]　　ウェイター服を手に入れた！\n[FFFFFF]　水のおかわりならいくらでもどうぞ！";

                    //フラグ書き換え
                    js.item[2] = true;
                    // gameflag[4] marks the reward as taken and the counter flags are cleared, so
                    // every later click only reaches the empty-bin text.
                    js.gameflag[4] = true;
                    js.gameflag[0] = false;
                    js.gameflag[1] = false;
                    js.gameflag[2] = false;
                    js.gameflag[3] = false;
                }
                else if (js.gameflag[2])
                {
                    speak.SetActive(true);
                    speaktext.text = "\n木製のゴミ箱だ…\n中に何か入ってるような気がする…";
                    js.gameflag[3] = true;
                }
                else if (js.gameflag[1])
                {
                    speak.SetActive(true);
                    speaktext.text = "\n木製のゴミ箱だ…ずっとここで…\n色んなものを食べたんだろう";
                    js.gameflag[2] = true;
                }
                else if (js.gameflag[0])
                {
                    speak.SetActive(true);
                    speaktext.text = "\n木製のゴミ箱だ…何年もここで\nゴミを食べ続けてきたんだろうね";
                    js.gameflag[1] = true;
                }
                else
                {
                    speak.SetActive(true);
                    speaktext.text = "\n木製のゴミ箱だ…何年もここで\nゴミを食べ続けてきたんだろうね";
                    js.gameflag[0] = true;
                }
            }

            else if (sc.name == "station_Watch")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nたぶん壊れてるんだと思う\n既に時を刻むのをやめているよ";
            }

            else if (sc.name == "Poster")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n色とりどりのポスターだ…\nとりあえずは関係なさそうかな";
            }

            else if (sc.name == "station_Poster04")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n時刻表が貼られてるけど\nそもそもこの駅って機能してるのかな";
            }

            //■plaza
            else if (sc.name == "plaza_Board")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n共同掲示板のようなものかな\n黒板のようなタイプみたい";
            }

            else if (sc.name == "plaza_Stop")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nしっかりした板で封鎖されているよ\n先へは進めなさそうだね…";                
            }

            else if (sc.name == "plaza_Busstop")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\nうわ…古いバス停の標識柱だ\n「現在運行は休止しています」だって";
            }

            else if (sc.name == "plaza_Poster")
            {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "\n古い広告とかって面白いよね\nゲームのチラシとか好きだよ";
            }


            //■解説おじさんにクリックした時
            if(sc.name == "chara_kaicyo")
            {
                // The costume blocks below are separate ifs, so if more than one equipitem flag
                // were true each would run in turn and the last one's text and sprite would stay
                // on screen.
                BGMplay(0);
                // Lets SpeakFalse return this character to its sitting pose.
                chara_val = 3;

                if (js.equipitem[0]) //コスプレ主人公
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    speak.SetActive(true);
                    speaktext.text = "少し休憩させてもらいますよ\n" +
                                     "あまり動くタイプではないので\n" +
                                     "こういう時困ってしまいますね";
                    // sc is the clicked character itself, so the pose plays on the object that was
                    // hit.
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);                    
                }

                if (js.equipitem[1]) //コスプレガンマニア
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    // The face overlay is shown only for some costumes; SpeakFalse hides it again.
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    picturesprite_chara_face.spriteName = "chara_kaicyo02";
                    speak.SetActive(true);
                    speaktext.text = "目つきが悪く見えるかもしれないですが\n" +
                                     "実は本当は私もメガネを使うのです\n" +
                                     "[FFFD77]文字を読み進めるときは\n" +
                                     "よくメガネをかけ直すものです";
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
                }

                if (js.equipitem[2]) //コスプレ除霊師
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    speak.SetActive(true);
                    speaktext.text = "君はもっと可愛らしい姿をした方が…\n" +
                                     "ごほん！なんでもないです…";
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
                }

                if (js.equipitem[3]) //コスプレウェイター
                {
                    CHARASTOP();
                    charapic2.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_kaicyo00";
                    picturesprite_chara_face.spriteName = "chara_kaicyo01";
                    speak.SetActive(true);
                    speaktext.text = "す…素晴らしい衣装です\n" +
                                     "…なんか少し匂いますが？\n" +
                                     "せっかくですし[FFFD77]その姿を皆さんを\n" +
                                     "お披露目してまわってはどうです？";
                    sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
                }
            }

            //ホマレ
            if (sc.name == "chara_homare")
            {
                BGMplay(0);
                chara_val = 4;
                
                if (js.equipitem[0]) //コスプレ主人公
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_homare00";
                    speak.SetActive(true);
                    speaktext.text = "タロウマル君か…\n" +
                                     "この先へは行けなくなっているようだ\n" +
                                     "…あとどうでもいいが\n" +
                                     "猫になつかれてしまっているのだ";
                    sc.animation.CrossFade("chara_homare@speak", 0.3f);
                }

                if (js.equipitem[1]) //コスプレガンマニア
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_homare00";
                    speak.SetActive(true);
                    speaktext.text = "君の力に頼る形になってしまって\n" +
                                     "申し訳ない限りだ…\n" +
                                     "私にもなにかできればいいのだが";
                    sc.animation.CrossFade("chara_homare@speak", 0.3f);
                }

                if (js.equipitem[2]) //コスプレ除霊師
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_homare00";
                    speak.SetActive(true);
                    speaktext.text = "ぱっと見意味がなさそうな衣装だな\n" +
                                     "…が我々も意味がある言葉を\n言ってない時もあるからなんともはや…";
                    sc.animation.CrossFade("chara_homare@speak", 0.3f);
                }                

                if (js.equipitem[3]) //コスプレウェイター
                {
                    // With the waiter costume, talking before the battery is found runs the
                    // scripted pocket scene instead of a single line.
                    if (js.gameflag[5])
                    {
                        CHARASTOP();
                        charapic.SetActive(true);
                        picturesprite_chara.spriteName = "chara_homare00";
                        speak.SetActive(true);
                        speaktext.text = "うむ！身だしなみはちゃんとな\n" +
                                         "…で[FFFD77]乾電池の用途は見つかりそうかね？";
                        sc.animation.CrossFade("chara_homare@speak", 0.3f);
                    }                    
                    else
                    {
                        CHARASTOP();                        
                        speak.SetActive(true);                         
                        flame03.SetActive(true);
                        flame02.SetActive(false);
                       
                        // Starts the scripted talk at step 1; later steps come from further
                        // speaknext calls.
                        val = 0;
                        speaknext(); 
                        // Leaves Update at once, so no later name check runs in this frame.
                        return;
                    }

                }
            }
            

            //美和
            if (sc.name == "chara_miwa")
            {
                BGMplay(0);
                // Value 8 makes SpeakFalse return chara_miwa to idle.
                chara_val = 8;

                if (js.equipitem[0]) //コスプレ主人公
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    speak.SetActive(true);
                    speaktext.text = "しかしまたこうしてお互い異変に\n" +
                                     "巻き込まれるとは因果なものですね\n" +
                                     "でも私はこういう異変は大好物…\n" +
                                     "今回はきさらぎ駅ですか…ふひひ";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }

                if (js.equipitem[1]) //コスプレガンマニア
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    speak.SetActive(true);
                    speaktext.text = "ぐふふ…白衣とメガネですか\n" +
                                     "本を読めるようになるってことは\n" +
                                     "文字が浮き出るのでしょうか？\n[FFFD77]文字が浮き出そうなもの他に" +
                                     "無いですかね";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }

                if (js.equipitem[2]) //コスプレ除霊師
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    charapic_face.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    picturesprite_chara_face.spriteName = "chara_miwa04";
                    speak.SetActive(true);
                    speaktext.text = "先ほどはどうもです…\n" +
                                     "でもあのドロっとしたものは何なんですか\n" +
                                     "心なしかお腹が痛い気もするんですが…";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }

                if (js.equipitem[3]) //コスプレウェイター
                {
                    CHARASTOP();
                    charapic.SetActive(true);
                    picturesprite_chara.spriteName = "chara_miwa00";
                    speak.SetActive(true);
                    speaktext.text = "ウェイターですか\n" +
                                     "もう少し早くそれが手に入ってれば\n" +
                                     "ちゃんとした水が飲めたのに…";
                    sc.animation.CrossFade("chara_miwa@speak", 0.3f);
                }
            }

            //猫
            if (sc.name == "chara_cat")
            {
                // Same line for every costume, with sound 8 in place of the usual click sound.
                chara_val = 6;
                CHARASTOP();
                speak.SetActive(true);
                BGMplay(8);
                speaktext.text = "\n　にゃ～ん…\n　灰色の猫がいる…野良猫だろう";
                sc.animation.CrossFade("chara_cat@speak", 0.3f);
            }


        }
        //マウスクリック TRUE END
    }

    public virtual GameObject CLICK()
    {
        // Casts from the main camera through the cursor and returns the object of the first
        // collider within 100 units, or null if none is hit; the starting Ray and RaycastHit
        // values are replaced before use.
        Ray ray = new Ray();
        RaycastHit hit = new RaycastHit();

        ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        return Physics.Raycast(ray, out hit, 100) ? hit.collider.gameObject : null;
    }

    public virtual void CHARASTOP()
    {
        // Disables the puniCon_taro component on UIcamera2 and clears its flg, so player input
        // stops until SpeakFalse enables the component again.
        UIcamera2.GetComponent<puniCon_taro>().enabled = false;
        UIcamera2.GetComponent<puniCon_taro>().flg = false;

        // Removes the two objects that component holds in insObj and insObj2, so none stay on
        // screen while control is frozen.
        Destroy(UIcamera2.GetComponent<puniCon_taro>().insObj);
        Destroy(UIcamera2.GetComponent<puniCon_taro>().insObj2);

        // clickstop is shown while a message or action runs; SpeakFalse hides it.
        clickstop.SetActive(true);
        itemselect.SetActive(false);
        giveup_icon.SetActive(false);
        action_icon.SetActive(false);
        twitter_icon.SetActive(false);
        mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
    }

    //ゴール
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        // Only the object named chara_taro2 entering this trigger clears the stage. Unity runs
        // this IEnumerator as a coroutine: 0.6 s after the fade starts, the clear panel and sound
        // 6 appear, and 1.4 s later the flag is written and the scene changes, 2 s in all.
        if (other.gameObject.name == "chara_taro2")
        {
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true); //再生
            fadein.SetActive(true);

            CHARASTOP();
            yield return new WaitForSeconds(0.6f);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4f); //少し待つ
            // Written before LoadLevel, since loading the scene ends this object and its
            // coroutine.
            StageSaveFlag.stage08taro = 1;
            Application.LoadLevel("stageselect"); //セレクト画面へ帰る
        }        
    }

    public virtual void speaknext()
    {
        // Adds 1 before the checks, so after a reset to 0 the first call shows step 1 and the
        // fifth shows the last step; values past 5 match no step and only play the click sound.
        val = val + 1;
        // Logs one more than the new step number.
        print(val + 1);
        BGMplay(0);

        if (val == 1) 
        {
            chara_homare.animation.CrossFade("chara_homare@speak", 0.3f);
            speaktext.text = "む？";
        }

        if (val == 2) 
        {
            chara_homare.animation.CrossFade("chara_homare@speak", 0.3f);
            speaktext.text = "ほう…ウェイターか\n" +
                             "身だしなみはちゃんとな\n" +
                             "…ん？ポケットが膨らんでいるぞ\n" +
                             "何か入っているのではないか？";
        }

        if (val == 3) 
        {
            chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
            mainchara.animation.CrossFade("chara_taromaru@speak", 0.3f);
            speaktext.text = "あ…本当だ\n" +
                             "何か入ってる？";
        }

        // Step 4 shows the battery in the small item picture; step 5 swaps it for the picked-up
        // picture.
        if (val == 4)
        {
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            itempic_mini.SetActive(true);
            picturesprite_item_mini.spriteName = "Get_denti01";
            BGMplay(2);
            speaktext.text = "　\n[FFFF00]　　乾電池を見つけた！\n[FFFFFF]　";
        }

        if (val == 5) 
        {
            itempic_mini.SetActive(false);
            itempic_get.SetActive(true);
            speaktext.text = "乾電池？\n" +
                             "何か使えるものあったかな？";
            // Restores the frame layout that was changed when the talk began.
            flame03.SetActive(false);
            flame02.SetActive(true);
            // Unlocks the radio talk and turns Homare's waiter-costume line into the battery hint.
            js.gameflag[5] = true;
        }
    }

    /// <summary>
    /// Started with StartCoroutine once per step; each run adds 1 to val and shows that step's
    /// line, and steps 1 to 4 finish at once because they never yield. Step 5 is the only one that
    /// waits: it closes the message, fades out and ends the stage the same way as OnTriggerEnter.
    /// </summary>
    public virtual IEnumerator speaknext2()
    {
        val = val + 1;

        print(val + 1);
        BGMplay(0);

        if (val == 1) speaktext.text = "\nこれだ！";
        if (val == 2) speaktext.text = "\n　乾電池をラジオにいれてみた\n　ノイズ混じりに声が聞こえてきた";
        if (val == 3) speaktext.text = "ザ…ザザ…聞こえますか…\n[FFFD77]この地に迷い込んだあなた達の中に一人\n" +
                                       "そっくりに化けている偽物がいます\n" +
                                       "それを見つけ出して下さい";

        if (val == 4)
        {
            mainchara.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "こ…これって！\n" +
                             "皆に伝えなきゃ…ッ！";
        }

        if (val == 5)
        {
            // Hides the message without calling SpeakFalse, so player control stays frozen through
            // the fade.
            speak.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);

            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true); //再生
            fadein.SetActive(true);

            yield return new WaitForSeconds(0.6f);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4f); //少し待つ

            // Written before LoadLevel, since loading the scene ends this coroutine.
            StageSaveFlag.stage08taro = 1;
            Application.LoadLevel("stageselect"); //セレクト画面へ帰る
        }
    }


    //会話用
    public virtual void SpeakFalse()
    {
        // Closes any message opened after CHARASTOP: empties the text, hides every picture panel,
        // shows the HUD icons again and re-enables the puniCon_taro component.
        speaktext.text = string.Empty;
        clickstop.SetActive(false);
        UIcamera2.GetComponent<puniCon_taro>().enabled = true;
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
        // After the player character goes idle, the character named by chara_val returns to its
        // rest pose: 3 sits again, while 4, 6 and 8 go idle.
        mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
        
        //会話終了時のキャラ立ち絵モーション変更
        //解説おじさん
        if (chara_val == 3)  chara_kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
        // chara_val keeps its value, so later closes, such as after an action or a declined
        // give-up, replay the rest pose of the last character talked to.
        if (chara_val == 4)  chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);        
        if (chara_val == 6)  chara_cat.animation.CrossFade("chara_cat@idel", 0.3f);
        if (chara_val == 8)  chara_miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
    }

    /// <summary>
    /// Shows the give-up confirmation with control frozen; GiveupOK or GiveupNG closes it.
    /// </summary>
    public virtual void GiveupSel()
    {
        BGMplay(0);
        giveup.SetActive(true);
        CHARASTOP();
    }

    public virtual void GiveupOK()
    {
        BGMplay(0);
        // Leaves for stage select without writing any save flag.
        Application.LoadLevel("stageselect");
    }

    public virtual void GiveupNG()
    {
        // Plays sound 7, then closes the panel and returns control through SpeakFalse.
        BGMplay(7);
        giveup.SetActive(false);
        SpeakFalse();
    }
    
    /// <summary>
    /// Opens a share page in the browser, with the announcement text escaped for use as a URL
    /// parameter.
    /// </summary>
    public virtual void TWT() => Application.OpenURL("http://twitter.com/share?url=http://app.example/regebu_app.htm&text=" + WWW.EscapeURL("現在７面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));

    //行動イベント
    public virtual IEnumerator ACTION()
    {
        // Coroutine for the action button: for each equipped costume flag, in index order 0 to 5,
        // it freezes control, plays that costume's pose, switches the action_col of the same index
        // on for 0.1 s, then goes idle and calls SpeakFalse. Block 0 takes 0.1 + 0.5 + 0.1 + 0.3 +
        // 0.3 = 1.3 s.
        if (js.equipitem[0]) //通常
        {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miko@think", 0.3f);

            yield return new WaitForSeconds(0.5f);

            action_col[0].SetActive(true);
            // WakeUp keeps the collider's rigidbody from staying asleep, so physics tests it for
            // contacts during the short time it is switched on.
            action_col[0].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[0].SetActive(false);

            yield return new WaitForSeconds(0.3f);
            mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
            
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();

        }

        // From here on, each block also plays a sound: 1, 12, 13, 14 and 15 for costumes 1 to 5.
        if (js.equipitem[1]) //ガンマニア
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

        if (js.equipitem[2]) //除霊師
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
        
        // Timing here: 0.1 + 0.1 + 0.3 + 0.1 + 0.6 + 0.3 = 1.5 s before control returns.
        if (js.equipitem[3]) //ウェイター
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

        if (js.equipitem[4]) //おまわりさん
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

        if (js.equipitem[5]) //正義の味方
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

    //BGM再生
    public virtual void BGMplay(int BGMno)
    {
        // One source plays one clip, so each call restarts audioSource with the new clip and cuts
        // off whatever it was playing. BGMno must be a valid index into BGM as set in the
        // Inspector.
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }
    

    //SE　BGM問わずに流せるように
    public virtual void BGM2play(int BGMno)
    {
        // Uses the source that Start mutes when sound is off; mute is not changed here, so with
        // sound off the clip plays silently.
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    public virtual void Main()
    {
        // Resets both counters to 0, the same start value the talks set before their first step.
        chara_val = 0;
        val = 0;
    }
}
