/*
 * Runs stage 11 as a tap-driven dialogue and a chain of multiple-choice rounds. Each call to
 * speaknext through speaknext5 raises that round's own counter and, for the matching step, swaps
 * the spoken line, the portraits, the character animations, the active camera and a sound. The
 * last step of each round opens a selection panel, and the first step of the next round hides that
 * panel and moves on to the next frame, so the rounds have to run in order. Round five ends with a
 * choice of seven suspects: select_* opens a confirmation, NO closes it, and the speak_*
 * coroutines play the accusation on the shared counter val6. speak_homare alone shows stageclear
 * and sets StageSaveFlag.stage12; gameover and every other ending show gameend and load the
 * "stageselect" scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Click_Stage11 : MonoBehaviour
{
    /// <summary>
    /// Clips that BGMplay loads into audioSource. This class asks for indices 0, 1, 7, 8, 9 and 10,
    /// so the serialized array must hold at least eleven entries or those calls throw
    /// IndexOutOfRangeException. Once the Inspector has stored an array, Unity uses it in place of
    /// this initializer.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];
    /// <summary>
    /// Plays the short cues picked by BGMplay. It is separate from audioSource2, so the sound
    /// setting checked in Start does not mute it.
    /// </summary>
    public AudioSource audioSource;
    /// <summary>
    /// Clips for audioSource2, selected by index in BGM2play.
    /// </summary>
    public AudioClip[] BGM2 = new AudioClip[3];
    /// <summary>
    /// Background track source: Start plays it or mutes and stops it, depending on
    /// StageSaveFlag.soundONOFF.
    /// </summary>
    public AudioSource audioSource2;

    /// <summary>
    /// Turned on or off together with audioSource2 in Start, following the same sound setting.
    /// </summary>
    public GameObject BGMBOX;

    /// <summary>
    /// Dialogue label. Its text uses NGUI colour tags in the form [RRGGBB]: a yellow line with the
    /// speaker's name comes first, and [ffffff] switches back to white for the speech.
    /// </summary>
    public UILabel speaktext;
    /// <summary>
    /// Dialogue box, visible from Start. Every ending hides it before the fade begins.
    /// </summary>
    public GameObject speak;
    /// <summary>
    /// Shown while a round's dialogue is advancing and hidden together with the share and give-up
    /// icons whenever a selection panel opens. The first step of the next round, the accusation and
    /// gameover show it again.
    /// </summary>
    public GameObject cicon;
    public GameObject twitter_icon;
    public GameObject giveup_icon;

    /// <summary>
    /// Frames for rounds one to five. The first step of each round turns on the next frame and
    /// turns off the previous one, so only one of them should be active at a time.
    /// </summary>
    public GameObject flame01;
    public GameObject flame02;
    public GameObject flame03;
    public GameObject flame04;
    public GameObject flame05;

    /// <summary>
    /// flame_gameover appears on the first step of gameover. flame_last appears with select05 and
    /// is hidden again by the first step of whichever accusation runs.
    /// </summary>
    public GameObject flame_gameover;
    public GameObject flame_last;
    /// <summary>
    /// One frame per suspect. Only the first step of the matching speak_* coroutine turns it on, at
    /// the same moment flame05 is turned off.
    /// </summary>
    public GameObject flame_taro;
    public GameObject flame_bucyo;
    public GameObject flame_runaru;
    public GameObject flame_miwa;
    public GameObject flame_homare;
    public GameObject flame_kaicyo;
    public GameObject flame_neo;

    /// <summary>
    /// Character objects driven through the legacy Animation component. CrossFade blends to the
    /// named clip over 0.3 seconds. Clip names are plain strings, and several characters reuse
    /// another character's clips, so each name must exist on that object's Animation component.
    /// </summary>
    public GameObject miko;
    public GameObject taro;
    public GameObject runaru;
    public GameObject homare;
    public GameObject bucyo;
    public GameObject kaicyo;
    public GameObject neo;
    public GameObject miwa;

    /// <summary>
    /// Alternative views. Steps switch them in pairs, turning one on and one off, which assumes the
    /// one being turned off is the one currently active. gameover resets the set so that only
    /// camera1 is active.
    /// </summary>
    public GameObject camera1;
    public GameObject camera2;
    public GameObject camera3;
    public GameObject camera4;
    public GameObject camera5;
    public GameObject camera6;
    public GameObject camera7;
    public GameObject camera8;

    /// <summary>
    /// Choice panels that close rounds one to five. Each is shown on its round's last step and
    /// hidden on the next round's first step or by gameover.
    /// </summary>
    public GameObject select01;
    public GameObject select02;
    public GameObject select03;
    public GameObject select04;
    public GameObject select05;

    /// <summary>
    /// Step counters for rounds one to five. Each round method raises its own counter before
    /// comparing it, so the first call handles step 1. Calls past the last step still raise the
    /// counter but match no branch and change nothing on screen.
    /// </summary>
    public int val;
    public int val2;
    public int val3;
    public int val4;
    public int val5;
    /// <summary>
    /// Shared by all seven speak_* coroutines. Whichever suspect's coroutine runs first carries the
    /// count, so calls made through a different suspect's coroutine pick up at the next step
    /// number.
    /// </summary>
    public int val6;
    /// <summary>
    /// Step counter for gameover. It is separate from the round counters, so a wrong answer does
    /// not rewind the round that led to it.
    /// </summary>
    public int val_gameover;

    /// <summary>
    /// Sprites whose spriteName is replaced by string; each name must exist in the atlas the sprite
    /// uses. picturesprite_chara and picturesprite_chara2 are two body slots, and
    /// picturesprite_chara_face is an expression overlay laid over either one.
    /// </summary>
    public UISprite picturesprite_memo;
    public UISprite picturesprite_item;
    public UISprite picturesprite_item_mini;
    public UISprite picturesprite_chara;
    public UISprite picturesprite_chara2;
    public UISprite picturesprite_chara_face;

    /// <summary>
    /// Containers for the sprites above. A portrait is shown or hidden by toggling these objects,
    /// independent of which sprite name is set.
    /// </summary>
    public GameObject memopic;
    public GameObject itempic;
    public GameObject itempic_mini;
    public GameObject charapic;
    public GameObject charapic2;
    public GameObject charapic_face;
    /// <summary>
    /// Fade overlay. Each ending fetches ef2 from it again and plays the tween forward before
    /// turning it on.
    /// </summary>
    public GameObject fadein;
    /// <summary>
    /// Assigned from fadein in every ending, so any value set in the Inspector is overwritten
    /// before use.
    /// </summary>
    public TweenAlpha ef2;
    /// <summary>
    /// stageclear is shown only at the end of speak_homare. gameend is shown at the end of every
    /// other accusation and of gameover.
    /// </summary>
    public GameObject stageclear;
    public GameObject gameend;

    /// <summary>
    /// Confirmation objects opened by the matching select_* method. Each accusation hides its own
    /// one on its first step, and NO hides all seven.
    /// </summary>
    public GameObject sel_taro;
    public GameObject sel_runaru;
    public GameObject sel_bucyo;
    public GameObject sel_miwa;
    public GameObject sel_homare;
    public GameObject sel_kaicyo;
    public GameObject sel_neo;

    // Use this for initialization
    public virtual void Start()
    {
        // soundONOFF 0 means sound on and 1 means off. With any other value neither branch runs,
        // so BGMBOX and audioSource2 stay as the scene left them.
        if (StageSaveFlag.soundONOFF == 0)
        {
            BGMBOX.SetActive(true);
            audioSource2.mute = false;
            // Play restarts the track from the beginning, whatever clip the Inspector assigned to
            // audioSource2.
            audioSource2.Play();
        }
        if (StageSaveFlag.soundONOFF == 1)
        {
            // Muting as well as stopping keeps the source silent even if something else calls Play
            // on it later.
            audioSource2.mute = true;
            audioSource2.Stop();
            BGMBOX.SetActive(false);

        }
        // This cue goes through audioSource, which the sound setting above does not touch, so it
        // plays either way.
        BGMplay(0);
        speak.SetActive(true);
        // Leaves val at 0, so the first speaknext call shows step 1 rather than repeating this
        // stage-goal text.
        speaktext.text = "\n[FFFF00]ステージ11　クリア条件\n「この中にいる偽者を見つけろ！」";

    }

    // Update is called once per frame
    public virtual void Update()
    {

    }

    /// <summary>
    /// Called once per tap during round one. The else-if chain runs at most one branch per call,
    /// chosen by the value of val after the increment. For example, the fourth tap raises val from
    /// 3 to 4 and hides both portrait slots. Step 13 opens select01 and ends the round.
    /// </summary>
    public virtual void speaknext()
    {
        // Ignores the call while two or more fingers touch the screen, before the counter moves,
        // so a multi-touch does not skip a line.
        if (Input.touchCount > 1)
            return;
        // Increments before the comparisons. Calling twice in quick succession therefore advances
        // two steps, and the screen keeps only the second step's state.
        val++;
        // Debug log of the counter plus one: on step 1 it prints 2.
        print((val + 1));
        if (val == 1)
        {
            BGMplay(0);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「とりあえず全員集まったわよね\n　偽者を突きとめる服を手に入れたから\n　さっそくだけど始めるわよ」";
        }

        else
        if (val == 2)
        {
            BGMplay(0);
            // Step 2 fills only the main slot. The face overlay stays as the previous steps left
            // it until step 3 turns it on.
            charapic.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「その服がさっき見つけた服？\n　探偵服で始める…ってことは\n　推理開始ってことだよね」";
        }

        else
        if (val == 3)
        {
            BGMplay(0);
            // The face overlay is laid over whichever body slot is active. Here it sits with
            // picturesprite_chara, which step 3 switches to another character.
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_bucyo00";
            picturesprite_chara_face.spriteName = "chara_bucyo04";
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「なんやて！？\n　ミコ君はこの中にいる偽者が\n　誰か分かったんか！？」";
        }

        else
        if (val == 4)
        {
            BGMplay(0);
            // Both portrait layers are hidden while the centre character speaks. Their sprite
            // names stay set, so re-enabling them without setting new names would bring back the
            // last faces.
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            miko.animation.CrossFade("chara_miko@think", 0.3f);
            bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「うーん…残念ながら\n　まだ明言はできないのよね…\n　だから皆と点を繋いでいこうと思うわ」";
        }

        else
        if (val == 5)
        {
            BGMplay(0);
            // The second body slot is used for some characters, so the right slot must be enabled
            // along with its sprite name, and the other slot hidden where needed.
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_kaicyo00";
            picturesprite_chara_face.spriteName = "chara_kaicyo02";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「そんなことをしなくとも\n　明らかに怪しいのは学校部外者である\n　そこの女子でしょう…」";
        }

        else
        if (val == 6)
        {
            BGMplay(0);
            picturesprite_chara2.spriteName = "chara_neo00";
            picturesprite_chara_face.spriteName = "chara_neo04";
            kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
            neo.animation.CrossFade("chara_miko@sit2", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「ええっ！？\n　おいおい私のことかよ！？\n　怪しいかもだけど私は違うぜ？」";
        }

        else
        if (val == 7)
        {
            BGMplay(0);
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            // The turn-off comes before the turn-on so that the two cameras are never active in
            // the same frame. From here camera6 is the view that speaknext2 expects to turn off.
            camera1.SetActive(false);
            camera6.SetActive(true);
            neo.animation.CrossFade("chara_miko@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「ちょっと落ち着きなさいよ…\n　とりあえずさっきの森の奥で\n　出された手がかりを順に伝えるわよ」";
        }

        else
        if (val == 8)
        {
            BGMplay(0);
            // This step changes only the text. The portraits, camera and animations from step 7
            // stay as they are.
            speaktext.text = "[ffff00]ミコ\n[ffffff]「まず偽者は誰かに変身はしてるけど\n　コスプレ能力はないみたいよ」";
        }

        else
        if (val == 9)
        {
            BGMplay(0);
            charapic.SetActive(true);
            picturesprite_chara.spriteName = "chara_runaru00";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
            speaktext.text = "[ffff00]ルナール\n[ffffff]「そうなるとミコちゃんは除外だね\n　まあここまで謎解きしてくれた\n　ミコちゃんを疑う必要はないけど」";
        }

        else
        if (val == 10)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_neo00";
            picturesprite_chara_face.spriteName = "chara_neo03";
            runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
            neo.animation.CrossFade("chara_miko@sit2", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「そうだな…んーでもよ\n　それじゃこの手がかりによる\n　進展は何もないってことになるのか」";
        }

        else
        if (val == 11)
        {
            BGMplay(0);
            charapic.SetActive(true);
            // Swaps from the second slot to the first in one step: the second slot is hidden, the
            // first is shown and the face is set on top of it.
            charapic2.SetActive(false);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru03";
            neo.animation.CrossFade("chara_miko@sit", 0.3f);
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「い…いやいや！\n　もう少し進展はあるでしょ！\n　そうだよねミコちゃん？」";
        }

        else
        if (val == 12)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「そうね…この手がかりなら\n　私以外にもう一人偽者候補から\n　除外される人がいるのよ」";
        }

        else
        if (val == 13)
        {
            // Clip 7 plays each time a choice panel opens. It is the same cue at the end of every
            // round.
            BGMplay(7);
            // The choice panel for round one; whatever handles the player's pick decides between
            // speaknext2 and gameover.
            select01.SetActive(true);
            // The icons are hidden while the choice is open, and speaknext2 step 1 brings them
            // back.
            cicon.SetActive(false);
            giveup_icon.SetActive(false);
            twitter_icon.SetActive(false);
            speaktext.text = "\n[ffff00]この条件でミコ以外に除外される人は？[ffffff]";
        }
    }

    //////////////ここから2ターン目/////////////////
    public virtual void speaknext2()
    {
        // The same multi-touch guard as in speaknext, placed ahead of the val2 increment.
        if (Input.touchCount > 1)
            return;

        val2++;
        print((val2 + 1));
        if (val2 == 1)
        {

            // Clip 8 marks the opening of a new round after an answer and is used at the start of
            // rounds two to five and of every accusation.
            BGMplay(8);
            giveup_icon.SetActive(true);
            twitter_icon.SetActive(true);
            // camera6 is the view that speaknext left active at step 7, so this pair only holds if
            // round one was played through.
            camera6.SetActive(false);
            camera3.SetActive(true);
            flame02.SetActive(true);
            flame01.SetActive(false);
            select01.SetActive(false);
            cicon.SetActive(true);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「タロマルよ！\n　こいつも今回コスプレできるのよ…」";
        }

        else
        if (val2 == 2)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru01";
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「うんそうだよ\n　あっそっか…ということは\n　僕を除外して少し絞れるね」";
        }

        else
        if (val2 == 3)
        {
            BGMplay(0);
            charapic_face.SetActive(false);
            picturesprite_chara.spriteName = "chara_homare00";
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「そういうことになるか\n　確かにタロウマル君には色々と\n　その力で助けてもらったからな」";
        }

        else
        if (val2 == 4)
        {
            BGMplay(0);
            picturesprite_chara.spriteName = "chara_miwa00";
            miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「そうなると…\n　８人から２人引いて６人ですか\n　まだ少し多いですね…」";
        }

        else
        if (val2 == 5)
        {
            BGMplay(0);
            // The view moves from camera3 to camera2 mid-round, and step 9 then hands it from
            // camera2 to camera6.
            camera3.SetActive(false);
            camera2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara_face.spriteName = "chara_miwa04";
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「ミコさん…\n　他に何か手がかりはないのですか？」";
        }

        else
        if (val2 == 6)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@think", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「えっとそうね確か\n　偽者は一人で途中で誰かと入れ替わった\n　…ということらしいわ」";
        }

        else
        if (val2 == 7)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_bucyo00";
            picturesprite_chara_face.spriteName = "chara_bucyo03";
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「てことは二人がかりで\n　口裏を合わせたりとかの\n　アリバイ工作される恐れはないんやな」";
        }

        else
        if (val2 == 8)
        {
            BGMplay(0);
            // Only the face overlay is hidden; the body portrait stays and changes to another
            // character on the same step.
            charapic_face.SetActive(false);
            picturesprite_chara.spriteName = "chara_miwa00";
            miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「そういう条件で入れ替わった\n　ということはタイミングはアレですね\n　入れ替わられた対象が一人だった時」";
        }

        else
        if (val2 == 9)
        {
            BGMplay(0);
            camera2.SetActive(false);
            // Leaves camera6 active, which is the camera that speaknext3 step 1 turns off.
            camera6.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru02";
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「ちょっと！\n　入れ替わられたってどうなったの？\n　ま…まさか…もう」";
        }

        else
        if (val2 == 10)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「お…落ち着きなさいよ！\n　今はとにかく偽者見つけを\n　早く終わらせるわよ！！」";
        }

        else
        if (val2 == 11)
        {
            BGMplay(0);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「誰もが他の人の目につきにくい\n　一人になりやすそうな時\n　そんなタイミングって…」";
        }

        else
        if (val2 == 12)
        {
            // Round two ends in the same way as round one, with clip 7, hidden icons and select02.
            BGMplay(7);
            giveup_icon.SetActive(false);
            twitter_icon.SetActive(false);
            select02.SetActive(true);
            cicon.SetActive(false);
            speaktext.text = "\n[ffff00]偽者が入れ替わったタイミングは？[ffffff]";
        }
    }

    //////////////ここから3ターン目/////////////////
    public virtual void speaknext3()
    {
        // Multi-touch guard ahead of the val3 increment, as in the earlier rounds.
        if (Input.touchCount > 1)
            return;

        val3++;
        print((val3 + 1));
        if (val3 == 1)
        {

            BGMplay(8);
            giveup_icon.SetActive(true);
            twitter_icon.SetActive(true);
            // camera6 is the view left active at the end of round two.
            camera6.SetActive(false);
            camera1.SetActive(true);
            flame03.SetActive(true);
            flame02.SetActive(false);
            select02.SetActive(false);
            cicon.SetActive(true);
            miko.animation.CrossFade("chara_miko@tere", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「タ…タロマルと喧嘩した後よ\n　あの後二手になってバラバラに\n　行動しがちだったのよね」";
        }

        else
        if (val3 == 2)
        {
            BGMplay(0);
            // Hides the first body slot, which the previous round left active, before showing the
            // second one.
            charapic.SetActive(false);
            charapic2.SetActive(true);
            picturesprite_chara2.spriteName = "chara_neo00";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            neo.animation.CrossFade("chara_miko@sit2", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「ってことは私と合った時くらいか…\n　確かに目覚めた時は少人数だったし\n　こんな大所帯とは思わなかったぜ」";
        }

        else
        if (val3 == 3)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic2.SetActive(false);
            picturesprite_chara.spriteName = "chara_miwa00";
            miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            neo.animation.CrossFade("chara_miko@sit", 0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「こちらでは私がミコさん達に…\n　もっとも私は駅舎に辿り着いてしばらく\n　疲労で意識を失ってましたが」";
        }

        else
        if (val3 == 4)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare04";
            miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ふむ…そうなるとその時に\n　一人だった者が怪しい\n　…とこういういうことか」";
        }

        else
        if (val3 == 5)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_kaicyo00";
            picturesprite_chara_face.spriteName = "chara_kaicyo03";
            kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「偽者がどこから来たのか謎ですが\n　避けて通れない道に誰かいたら\n　それでも見つかってしまうでしょうね」";
        }

        else
        if (val3 == 6)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic2.SetActive(false);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_runaru00";
            picturesprite_chara_face.spriteName = "chara_runaru03";
            kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
            runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
            speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「うーん…その時の状況を実際にもう一度\n　見直せればわかりやすいかもだけど\n　ミコちゃんどう？」";
        }

        else
        if (val3 == 7)
        {
            BGMplay(0);
            // Here the new camera is turned on before the old one is turned off, the reverse of
            // the order used elsewhere. For one statement both cameras are active.
            camera4.SetActive(true);
            camera1.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@think", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「合流してからタロマルに聞いた\n　そっち側の状況と合わせて考えると\n　怪しいチームはたぶん…」";
        }

        else
        if (val3 == 8)
        {
            // The round closes on its eighth step, earlier than the other rounds, by opening
            // select03.
            BGMplay(7);
            giveup_icon.SetActive(false);
            twitter_icon.SetActive(false);
            select03.SetActive(true);
            cicon.SetActive(false);
            speaktext.text = "\n[ffff00]入れ替われそうな怪しい状況だったのは？[ffffff]";
        }
    }


    //////////////ここから4ターン目/////////////////
    public virtual void speaknext4()
    {
        // Multi-touch guard ahead of the val4 increment.
        if (Input.touchCount > 1)
            return;

        val4++;
        print((val4 + 1));
        if (val4 == 1)
        {

            BGMplay(8);
            giveup_icon.SetActive(true);
            twitter_icon.SetActive(true);
            // camera4 was turned on at round three's seventh step, so skipping that step would
            // leave this pair out of step.
            camera4.SetActive(false);
            camera6.SetActive(true);
            flame04.SetActive(true);
            flame03.SetActive(false);
            select03.SetActive(false);
            cicon.SetActive(true);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「怪しいのはタロマル側だと思う…\n　こっちは二人以上で一緒にいたのよ\n　それも入り口付近に…」";
        }

        else
        if (val4 == 2)
        {
            BGMplay(0);
            charapic.SetActive(true);
            picturesprite_chara.spriteName = "chara_runaru00";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
            speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「そうだったね部長さんと一緒にいたよ\n　その間変な人も通らなかったね」";
        }

        else
        if (val4 == 3)
        {
            BGMplay(0);
            // The view switches to camera5 for this step and the two after it, and step 6 switches
            // it back to camera4.
            camera5.SetActive(true);
            camera6.SetActive(false);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare04";
            runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ま…待ちたまえその怪しいタイミングは\n　我々も駅舎の入口に私とミワくんが\n　二人でいたのだぞ…おかしなことは…」";
        }

        else
        if (val4 == 4)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic2.SetActive(true);
            // The face overlay is hidden on this step and shown again over the second slot on the
            // next one.
            charapic_face.SetActive(false);
            picturesprite_chara2.spriteName = "chara_kaicyo00";
            kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「なるほど…一人で外側からやってきた者\n　気絶した状態の人と一緒にいた者\n　危険とはいえ路線のある屋外にいた私」";
        }

        else
        if (val4 == 5)
        {
            BGMplay(0);
            // Only the face expression changes on this step; the second body slot from step 4
            // stays in place.
            charapic_face.SetActive(true);
            picturesprite_chara_face.spriteName = "chara_kaicyo02";
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「確かに機会はありそうですが…\n　その推理には責任を持ってもらいますよ\n　覚悟のある正しい答えをして下さいね」";
        }

        else
        if (val4 == 6)
        {
            BGMplay(0);
            camera4.SetActive(true);
            camera5.SetActive(false);
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
            // Clip names are looked up on the object's own Animation component, so this clip must
            // also be present on the miko object.
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「うッ…わ…わかってるわよ！\n　まだ最後の手がかりがあるから\n　これで突き止めるわよ！」";
        }

        else
        if (val4 == 7)
        {
            BGMplay(0);
            miko.animation.CrossFade("chara_miko@think", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「三つ目の手がかりは偽者は\n　見た目や口調とか外見はそっくりだけど\n　内面までは真似できないそうよ」";
        }

        else
        if (val4 == 8)
        {
            BGMplay(0);
            charapic2.SetActive(true);
            picturesprite_chara2.spriteName = "chara_neo00";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            neo.animation.CrossFade("chara_miko@sit2", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「んん？\n　そりゃどういうことだ？\n　裸になれば分かるってことか？」";
        }

        else
        if (val4 == 9)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic2.SetActive(false);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru04";
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            neo.animation.CrossFade("chara_miko@sit", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「こんなとこで裸になるなんて\n　だ…ダメだよッ！」";
        }

        else
        if (val4 == 10)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「あんた達ねぇ！\n　違うわよ…判断材料になりそうな\n　内面的なことっていったらたぶん」";
        }

        else
        if (val4 == 11)
        {
            // Round four closes on step 11 with select04.
            BGMplay(7);
            giveup_icon.SetActive(false);
            twitter_icon.SetActive(false);
            select04.SetActive(true);
            cicon.SetActive(false);
            speaktext.text = "\n[ffff00]手がかりになる内面的な部分とは？[ffffff]";
        }
    }

    //////////////ここから5ターン目/////////////////
    public virtual void speaknext5()
    {
        // Multi-touch guard ahead of the val5 increment.
        if (Input.touchCount > 1)
            return;

        val5++;
        print((val5 + 1));
        if (val5 == 1)
        {

            BGMplay(8);
            giveup_icon.SetActive(true);
            twitter_icon.SetActive(true);
            camera4.SetActive(false);
            // camera1 must stay active into the accusation, since the first step of every speak_*
            // coroutine turns it off.
            camera1.SetActive(true);
            flame05.SetActive(true);
            flame04.SetActive(false);
            select04.SetActive(false);
            cicon.SetActive(true);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「記憶…よ」";
        }

        else
        if (val5 == 2)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru03";
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「記憶…？\n　うーん…それはそうかもだけど…\n　でもそれをどうやって調べるの？」";
        }

        else
        if (val5 == 3)
        {
            BGMplay(0);
            // Both layers stay enabled from step 2, so only the sprite names change here to show a
            // different speaker.
            picturesprite_chara.spriteName = "chara_bucyo00";
            picturesprite_chara_face.spriteName = "chara_bucyo03";
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「せやで…それに皆とは話したけど\n　こいつなんか変やなって感じは\n　特別せえへんかったで」";
        }

        else
        if (val5 == 4)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「たぶんヤツは私たちがここに\n　迷い込んだ時点から見てたのよだから\n　その辺の前後間の会話は成り立つのよ」";
        }

        else
        if (val5 == 5)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(false);
            picturesprite_chara.spriteName = "chara_runaru00";
            runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「なるほど…しばらく見てたから\n　その人物の態度や行動や口調とかを\n　正確に真似ることもできるのかもね」";
        }

        else
        if (val5 == 6)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「そう…思えばこの廃村に迷い込むより\n　前の出来事…前の異変とか過去話を\n　話さなくなった人がいたのよ」";
        }

        else
        if (val5 == 7)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_bucyo00";
            picturesprite_chara_face.spriteName = "chara_bucyo04";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「そうなんか！？\n　まあミコ君は自然な形で色んな服で\n　話すチャンスがあったから尚更か」";
        }

        else
        if (val5 == 8)
        {
            BGMplay(0);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru02";
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「途中からここで分かることしか\n　話さなくなった…いや話せなかった人\n　ミコちゃん…それはいったい誰なの？」";
        }

        else
        if (val5 == 9)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者だと思われる人物…\n　それは…この人よ！」";
        }

        else
        if (val5 == 10)
        {
            // The final step sets no text, so the label keeps step 9's line behind the suspect
            // panel.
            BGMplay(7);
            giveup_icon.SetActive(false);
            twitter_icon.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            // flame_last and select05 open together, and the first step of the chosen accusation
            // hides both.
            flame_last.SetActive(true);
            select05.SetActive(true);
            cicon.SetActive(false);
        }
    }



    /// <summary>
    /// Plays clip 0 and opens Taro's confirmation. The other confirmations are not hidden here, so
    /// two can be open at once until NO or an accusation closes them.
    /// </summary>
    public virtual void select_taro()
    {
        BGMplay(0);
        sel_taro.SetActive(true);
    }
    /// <summary>
    /// Same as select_taro, for the confirmation object sel_bucyo.
    /// </summary>
    public virtual void select_bucyo()
    {
        BGMplay(0);
        sel_bucyo.SetActive(true);
    }
    /// <summary>
    /// Same as select_taro, for the confirmation object sel_runaru.
    /// </summary>
    public virtual void select_runaru()
    {
        BGMplay(0);
        sel_runaru.SetActive(true);
    }
    /// <summary>
    /// Same as select_taro, for the confirmation object sel_miwa.
    /// </summary>
    public virtual void select_miwa()
    {
        BGMplay(0);
        sel_miwa.SetActive(true);
    }
    /// <summary>
    /// Same as select_taro, for the confirmation object sel_homare, the only accusation whose
    /// coroutine sets the stage-clear flag.
    /// </summary>
    public virtual void select_homare()
    {
        BGMplay(0);
        sel_homare.SetActive(true);
    }
    /// <summary>
    /// Same as select_taro, for the confirmation object sel_kaicyo.
    /// </summary>
    public virtual void select_kaicyo()
    {
        BGMplay(0);
        sel_kaicyo.SetActive(true);
    }
    /// <summary>
    /// Same as select_taro, for the confirmation object sel_neo.
    /// </summary>
    public virtual void select_neo()
    {
        BGMplay(0);
        sel_neo.SetActive(true);
    }

    /// <summary>
    /// Backs out of a confirmation. It hides all seven confirmations, not only the open one, which
    /// clears any leftover state. It plays clip 10 instead of the usual clip 0.
    /// </summary>
    public virtual void NO()
    {
        BGMplay(10);
        sel_taro.SetActive(false);
        sel_runaru.SetActive(false);
        sel_bucyo.SetActive(false);
        sel_miwa.SetActive(false);
        sel_homare.SetActive(false);
        sel_kaicyo.SetActive(false);
        sel_neo.SetActive(false);
    }







    /// <summary>
    /// An iterator method: calling it runs nothing unless the returned IEnumerator is enumerated,
    /// for example by StartCoroutine. Each call handles one step chosen by val6. Step 6 is the
    /// ending, which fades out over a 0.8 second wait, shows gameend for 2 seconds and then loads
    /// the stage select.
    /// </summary>
    public virtual IEnumerator speak_taro()
    {
        // yield break ends the coroutine before val6 moves, the coroutine version of the guard in
        // the round methods.
        if (Input.touchCount > 1)
            yield break;

        // Shared with every other speak_* coroutine, so this is the same count that the first
        // accusation step set up, whichever suspect was picked.
        val6++;
        print((val6 + 1));

        if (val6 == 1)
        {
            // Step 1 undoes what speaknext5 step 10 showed: it closes flame_last, select05 and
            // this suspect's confirmation, swaps flame05 for this suspect's frame and brings cicon
            // back.
            BGMplay(8);
            // camera1 is the view that speaknext5 step 1 left active.
            camera8.SetActive(true);
            camera1.SetActive(false);
            flame_last.SetActive(false);
            cicon.SetActive(true);
            flame_taro.SetActive(true);
            flame05.SetActive(false);
            select05.SetActive(false);
            sel_taro.SetActive(false);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…\n　タロウマル…あんたよ！」";
        }

        else
        if (val6 == 2)
        {
            camera3.SetActive(true);
            camera8.SetActive(false);
            // Two statements share this line: the cue plays, then the first body slot is turned
            // on.
            BGMplay(0); charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru04";
            taro.animation.CrossFade("chara_taromaru@sit4", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「うぇぇえぇっぇぇ！！！\n　ぼ…僕ぅ！？な…なんで？？？」";
        }

        else
        if (val6 == 3)
        {
            BGMplay(0);
            picturesprite_chara.spriteName = "chara_runaru00";
            picturesprite_chara_face.spriteName = "chara_runaru03";
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
            speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「ミコちゃん…タロウマル君は無いって\n　さっき自分で証明してたじゃない…」";
        }

        else
        if (val6 == 4)
        {
            BGMplay(0);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru02";
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「そうだよ！\n　こんな時にふざけて…怒るよ！？」";
        }

        else
        if (val6 == 5)
        {
            BGMplay(0);
            camera8.SetActive(true);
            // The view returns to camera8, the camera that each accusation's opening step uses.
            camera3.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「あうっ…！\n　ちょ…ちょっと混乱しちゃって…\n　あのその…」";
        }

        else
        if (val6 == 6)
        {
            // The dialogue box is hidden first, so no further line shows behind the fade.
            speak.SetActive(false);
            // GetComponent(typeof(TweenAlpha)) returns null when fadein has no such component. The
            // cast keeps that null, and the next line would then throw NullReferenceException.
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            // Play(true) runs the tween forward, and fadein is activated right after so the
            // overlay becomes visible while it tweens.
            ef2.Play(true);
            fadein.SetActive(true);
            // Taps during this pause start new coroutines that raise val6 past 6 and do nothing,
            // so the ending runs only once.
            yield return new WaitForSeconds(0.8f);
            gameend.SetActive(true);
            // Clip 9 replaces the clip that was playing; every ending except the correct one uses
            // it.
            BGMplay(9);
            yield return new WaitForSeconds(2.0f);

            // Application.LoadLevel loads the scene by name, and that scene has to be included in
            // the build.
            Application.LoadLevel("stageselect");
        }
    }
    /// <summary>
    /// Same structure as speak_taro, with six steps. Step 1 turns on flame_runaru and hides
    /// sel_runaru, and step 6 is the same failing fade, gameend and scene load.
    /// </summary>
    public virtual IEnumerator speak_runaru()
    {
        // Multi-touch guard, checked before the shared counter changes.
        if (Input.touchCount > 1)
            yield break;

        val6++;
        print((val6 + 1));

        if (val6 == 1)
        {
            BGMplay(8);
            camera8.SetActive(true);
            camera1.SetActive(false);
            flame_last.SetActive(false);
            cicon.SetActive(true);
            flame_runaru.SetActive(true);
            flame05.SetActive(false);
            select05.SetActive(false);
            sel_runaru.SetActive(false);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…\n　ルナール先輩…あなたです！」";
        }

        else
        if (val6 == 2)
        {
            // The view goes to camera3 while this character answers and returns to camera8 at step
            // 3.
            camera3.SetActive(true);
            camera8.SetActive(false);
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_runaru00";
            picturesprite_chara_face.spriteName = "chara_runaru04";
            runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「え…私は基本的に部長とか誰かと\n　いたから入れ替わるチャンスは無いはず\n　…というかミコちゃんが言ったのに」";
        }

        else
        if (val6 == 3)
        {
            BGMplay(0);
            camera8.SetActive(true);
            camera3.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「あっ…え…と…\n　じゃあ最初から化けてた…とか」";
        }

        else
        if (val6 == 4)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_runaru00";
            picturesprite_chara_face.spriteName = "chara_runaru03";
            runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「そんなに早くだと偽者が私の行動や\n　態度を真似るために観察して\n　学習する時間がないんじゃ…」";
        }

        else
        if (val6 == 5)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@down01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「うう…ごめんなさい\n　私が間違ってたみたいです…」";
        }

        else
        if (val6 == 6)
        {
            // The same failing ending as the other wrong suspects: fade, then gameend with clip 9,
            // then the stage select after 2 seconds.
            speak.SetActive(false);
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.8f);
            gameend.SetActive(true);
            BGMplay(9);
            yield return new WaitForSeconds(2.0f);

            Application.LoadLevel("stageselect");
        }
    }

    /// <summary>
    /// Wrong-suspect accusation with seven steps. Step 7 is the ending, so this path needs one more
    /// tap than the taro or runaru paths before the stage select loads.
    /// </summary>
    public virtual IEnumerator speak_bucyo()
    {
        // Multi-touch guard, checked before the shared counter changes.
        if (Input.touchCount > 1)
            yield break;

        val6++;
        print((val6 + 1));

        if (val6 == 1)
        {
            BGMplay(8);
            camera8.SetActive(true);
            camera1.SetActive(false);
            flame_last.SetActive(false);
            cicon.SetActive(true);
            flame_bucyo.SetActive(true);
            flame05.SetActive(false);
            select05.SetActive(false);
            sel_bucyo.SetActive(false);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…\n　サギヤマ部長に化けたアンタよッ！！」";


        }

        else
        if (val6 == 2)
        {
            // The reply is framed with camera2, and step 4 hands the view back to camera8.
            camera2.SetActive(true);
            camera8.SetActive(false);
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_bucyo00";
            picturesprite_chara_face.spriteName = "chara_bucyo04";
            bucyo.animation.CrossFade("chara_taromaru@sit4", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「な…\n　なんやってーーーーー！！」";
        }

        else
        if (val6 == 3)
        {
            BGMplay(0);
            // Only the face overlay changes; the body sprite from step 2 stays.
            picturesprite_chara_face.spriteName = "chara_bucyo03";
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「…ってアホ言わんといてや\n　俺ずっと誰かと二人以上でおったで？」";
        }

        else
        if (val6 == 4)
        {
            BGMplay(0);
            camera8.SetActive(true);
            camera2.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@think", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「うっ…そ…それはウソです！\n　じゃ駄目…かな？」";
        }

        else
        if (val6 == 5)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_bucyo00";
            picturesprite_chara_face.spriteName = "chara_bucyo02";
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「駄目やで？アカンで！\n　それに俺は服のことを過去の出来事\n　踏まえてしゃべってたで？」";
        }

        else
        if (val6 == 6)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「ぎにゃーーーー！\n　ごめんなさいごめんなさい\n　やりなおすから怒らないでよ…」";
        }


        else
        if (val6 == 7)
        {
            // The failing ending runs on the eighth tap-driven step count of 7: fade, gameend with
            // clip 9, then the stage select.
            speak.SetActive(false);
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.8f);
            gameend.SetActive(true);
            BGMplay(9);
            yield return new WaitForSeconds(2.0f);

            Application.LoadLevel("stageselect");
        }
    }

    /// <summary>
    /// Wrong-suspect accusation with eight steps, alternating between the accused's reply on
    /// camera2 and the centre character on camera8. Step 8 is the failing ending.
    /// </summary>
    public virtual IEnumerator speak_miwa()
    {
        // Multi-touch guard, checked before the shared counter changes.
        if (Input.touchCount > 1)
            yield break;

        val6++;
        print((val6 + 1));

        if (val6 == 1)
        {
            BGMplay(8);
            camera8.SetActive(true);
            camera1.SetActive(false);
            flame_last.SetActive(false);
            cicon.SetActive(true);
            flame_miwa.SetActive(true);
            flame05.SetActive(false);
            select05.SetActive(false);
            sel_miwa.SetActive(false);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…\n　ミワさん…あなたよッ！」";
        }

        else
        if (val6 == 2)
        {
            // camera8 was turned on at step 1, so this pair assumes step 1 of this same coroutine
            // ran first.
            camera2.SetActive(true);
            camera8.SetActive(false);
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_miwa00";
            picturesprite_chara_face.spriteName = "chara_miwa04";
            miwa.animation.CrossFade("chara_taromaru@sit4", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「ふ…ふふふ…そんな…\n　私が私ではなかったなんて…\n　これはすごい哲学的というか…」";
        }

        else
        if (val6 == 3)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「ふん…どうですか！\n　反論できますか？」";
        }

        else
        if (val6 == 4)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_miwa00";
            picturesprite_chara_face.spriteName = "chara_miwa01";
            miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「記憶…ですよね？\n　私にはありますよ前回の校内での\n　異変も興味深かったので…」";
        }

        else
        if (val6 == 5)
        {
            BGMplay(0);
            camera8.SetActive(true);
            camera2.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「うぐっ…！\n　よ…よくごぞんじで…」";
        }

        else
        if (val6 == 6)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_miwa00";
            picturesprite_chara_face.spriteName = "chara_miwa02";
            miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「他には…オカ研で愛用してたので\n　白衣には思い入れがある…とか\n　ふひひ…変なこと言うと呪いますよ？」";
        }

        else
        if (val6 == 7)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「うぐ…ご…ごめんなさい\n　だから呪わないで…」";
        }


        else
        if (val6 == 8)
        {
            // Same fade, gameend, clip 9 and scene load as the other wrong answers.
            speak.SetActive(false);
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.8f);
            gameend.SetActive(true);
            BGMplay(9);
            yield return new WaitForSeconds(2.0f);

            Application.LoadLevel("stageselect");
        }
    }
    /// <summary>
    /// Wrong-suspect accusation with eight steps. This character uses the second body slot,
    /// picturesprite_chara2, instead of the first. Step 8 is the failing ending.
    /// </summary>
    public virtual IEnumerator speak_neo()
    {
        // Multi-touch guard, checked before the shared counter changes.
        if (Input.touchCount > 1)
            yield break;

        val6++;
        print((val6 + 1));

        if (val6 == 1)
        {
            BGMplay(8);
            camera8.SetActive(true);
            camera1.SetActive(false);
            flame_last.SetActive(false);
            cicon.SetActive(true);
            flame_neo.SetActive(true);
            flame05.SetActive(false);
            select05.SetActive(false);
            sel_neo.SetActive(false);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…偽者は…\n　シオ…あんただったのね！」";
        }

        else
        if (val6 == 2)
        {
            // This path uses camera4 for the accused's replies instead of camera2 or camera3, and
            // step 5 swaps back to camera8.
            camera4.SetActive(true);
            camera8.SetActive(false);
            BGMplay(0);
            // The second slot is turned on here; the first slot stays as the last step of round
            // five left it, which was hidden.
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_neo00";
            picturesprite_chara_face.spriteName = "chara_neo04";
            neo.animation.CrossFade("chara_miko@sit3", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「…え？おいおい\n　わ…私かよッ！ねぇよ！！\n　てか私は密室で気絶してたんだぜ？」";
        }

        else
        if (val6 == 3)
        {
            BGMplay(0);
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            neo.animation.CrossFade("chara_miko@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「あれは…寝たふりよ！\n　既に入れ替わった状態で\n　私たちに接触したわね！？」";
        }

        else
        if (val6 == 4)
        {
            BGMplay(0);
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_neo00";
            picturesprite_chara_face.spriteName = "chara_neo03";
            neo.animation.CrossFade("chara_miko@sit2", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「じゃあ記憶はどうなるんだ…？\n　前回の異変は知らないけどさ\n　お前と結構昔話をしたはずだぜ？」";
        }

        else
        if (val6 == 5)
        {
            camera8.SetActive(true);
            camera4.SetActive(false);
            BGMplay(0);
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            neo.animation.CrossFade("chara_miko@sit", 0.3f);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「ああッ！？\n　そ…それは確かに…」";
        }

        else
        if (val6 == 6)
        {
            BGMplay(0);
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_neo00";
            picturesprite_chara_face.spriteName = "chara_neo03";
            neo.animation.CrossFade("chara_miko@sit2", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「私がお前に嫌われちまうのは\n　たぶん仕方がないことだけど\n　偽者見つけないと困るのはお前だし…」";
        }

        else
        if (val6 == 7)
        {
            BGMplay(0);
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            neo.animation.CrossFade("chara_miko@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@down01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「別に…嫌ってないわよ…\n　ご…ごめん…シオ」";
        }


        else
        if (val6 == 8)
        {
            // Failing ending at step 8, as in speak_miwa.
            speak.SetActive(false);
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.8f);
            gameend.SetActive(true);
            BGMplay(9);
            yield return new WaitForSeconds(2.0f);

            Application.LoadLevel("stageselect");
        }
    }

    /// <summary>
    /// Wrong-suspect accusation with nine steps. The accused uses the second body slot and is
    /// framed with camera5. Step 9 is the failing ending.
    /// </summary>
    public virtual IEnumerator speak_kaicyo()
    {
        // Multi-touch guard, checked before the shared counter changes.
        if (Input.touchCount > 1)
            yield break;

        val6++;
        print((val6 + 1));

        if (val6 == 1)
        {
            BGMplay(8);
            camera8.SetActive(true);
            camera1.SetActive(false);
            flame_last.SetActive(false);
            cicon.SetActive(true);
            flame_kaicyo.SetActive(true);
            flame05.SetActive(false);
            select05.SetActive(false);
            sel_kaicyo.SetActive(false);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者はカガミシマ生徒会長！\n　あなたですッ！！」";
        }

        else
        if (val6 == 2)
        {
            camera5.SetActive(true);
            camera8.SetActive(false);
            BGMplay(0);
            // Only the second body slot is shown here; the face overlay waits until step 5.
            charapic2.SetActive(true);
            picturesprite_chara2.spriteName = "chara_kaicyo00";
            kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「…ほう？\n　してその心は？」";
        }



        else
        if (val6 == 3)
        {
            BGMplay(0);
            // charapic_face is already hidden at this point, so turning it off again changes
            // nothing.
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「生徒会長は条件に当てはまるんです！\n　入れ替わるチャンスがあって\n　前回の異変の記憶もなくて…」";
        }

        else
        if (val6 == 4)
        {
            BGMplay(0);
            charapic2.SetActive(true);
            picturesprite_chara2.spriteName = "chara_kaicyo00";
            kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「私は前回の異変とやらには\n　巻き込まれていませんからねぇ」";
        }

        else
        if (val6 == 5)
        {
            BGMplay(0);
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_kaicyo00";
            picturesprite_chara_face.spriteName = "chara_kaicyo02";
            kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「しかし学校での生徒会の役割などの\n　お話はあなたやタロウマル君に\n　お話してると思いますが？」";
        }

        else
        if (val6 == 6)
        {
            camera8.SetActive(true);
            camera5.SetActive(false);
            BGMplay(0);
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「あぐッ！？\n　そ…そうでしたっけ？？」";
        }

        else
        if (val6 == 7)
        {
            BGMplay(0);
            // This step turns on the first slot and the face overlay but writes the body sprite
            // name into picturesprite_chara2, which is not enabled on this step. The first slot
            // keeps whichever name it last had.
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru03";
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミコちゃん…そうだよ…\n　生徒会のお仕事のことなんて\n　こんな所では知りえないよ…」";
        }

        else
        if (val6 == 8)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            miko.animation.CrossFade("chara_miko@down01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「…とんでもない敵意を感じるわ…\n　やっぱ生徒会長怖い…」";
        }


        else
        if (val6 == 9)
        {

            // Failing ending at step 9: fade, gameend with clip 9, then the stage select.
            speak.SetActive(false);
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.8f);
            gameend.SetActive(true);
            BGMplay(9);
            yield return new WaitForSeconds(2.0f);

            Application.LoadLevel("stageselect");
        }
    }


    /// <summary>
    /// The only accusation that clears the stage. It runs seventeen steps and moves through
    /// camera5, camera1, camera8 and camera7. Step 17 fades out, shows stageclear with clip 1, sets
    /// StageSaveFlag.stage12 and then loads the stage select. Every other accusation ends with
    /// gameend instead.
    /// </summary>
    public virtual IEnumerator speak_homare()
    {
        // Multi-touch guard, checked before the shared counter changes.
        if (Input.touchCount > 1)
            yield break;

        val6++;
        print((val6 + 1));

        if (val6 == 1)
        {
            BGMplay(8);
            camera8.SetActive(true);
            camera1.SetActive(false);
            flame_last.SetActive(false);
            cicon.SetActive(true);
            flame_homare.SetActive(true);
            flame05.SetActive(false);
            select05.SetActive(false);
            sel_homare.SetActive(false);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者はホマレ副会長さん\n　あんたよッ！」";
        }

        else
        if (val6 == 2)
        {
            // camera5 holds the view for the accused's first two replies, and camera1 takes over
            // at step 4.
            camera5.SetActive(true);
            camera8.SetActive(false);
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare04";
            homare.animation.CrossFade("chara_taromaru@sit4", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「なっ…！？私が偽者だと…？\n　ミコ君…馬鹿を言っちゃいけない」";
        }

        else
        if (val6 == 3)
        {
            BGMplay(0);
            // Both layers are enabled again even though step 2 left them on; this has no effect
            // when the state is already set.
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare01";
            homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「だいたい私のどこが怪しいのだね？\n　生徒会副会長であるこの私の…」";
        }





        else
        if (val6 == 4)
        {
            BGMplay(0);
            camera1.SetActive(true);
            camera5.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@think", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「自分の役職は理解してるみたいだけど\n　それはこの廃村に来てからでも\n　十分に分かる情報なのよね」";
        }

        else
        if (val6 == 5)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru03";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「入れ替わるチャンスも多かったかも\n　ミワさんが気絶してる時とか…\n　出口側に立ってことも多かったし」";
        }

        else
        if (val6 == 6)
        {
            BGMplay(0);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare02";
            taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ええい！バカなことを！\n　決定的な証拠にはならないではないか！\n　そんなことで…」";
        }

        else
        if (val6 == 7)
        {
            // The view returns to camera8 after the camera1 steps. The turn-on comes before the
            // turn-off, so both are briefly active.
            camera8.SetActive(true);
            camera1.SetActive(false);
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@think", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「…好きな衣装…」";
        }

        else
        if (val6 == 8)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare02";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「…なんだと？」";
        }

        else
        if (val6 == 9)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「色々あって本物の副会長が好きな\n　コスプレが前にバレちゃってるのよ\n　それを言ってみなさいよ」";
        }

        else
        if (val6 == 10)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru01";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「あっ！前回の異変の時の話だね\n　ここにいる半数の人が知ってるし\n　本人も自分の口から言ってたよね」";
        }

        else
        if (val6 == 11)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare04";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            homare.animation.CrossFade("chara_taromaru@sit4", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「なッ！！！！\n　………なんだと…！？」";
        }

        else
        if (val6 == 12)
        {
            BGMplay(0);
            // camera7 appears only on this path and stays the active view through steps 13 to 17.
            camera7.SetActive(true);
            camera8.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「さぁ…副会長さん？\n　お答えをどーぞ！」";
        }

        else
        if (val6 == 13)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare02";
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ぐぐぐぐぐ…！！\n　ちきしょおおおおおおお！！」";
        }

        else
        if (val6 == 14)
        {
            BGMplay(0);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            // This line has no [ffffff] reset after the name, so the speech stays in the yellow
            // set on the name line.
            speaktext.text = "[ffff00]謎の電子音声\n「見事偽者が発見されました\n　これより偽者を排除し解放します\n　オツカレサマデシタ」";
        }

        else
        if (val6 == 15)
        {
            BGMplay(0);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_homare00";
            picturesprite_chara_face.spriteName = "chara_homare05";
            // The clip is named for this character, unlike the borrowed clips used elsewhere, so
            // it must exist on the homare object's Animation component.
            homare.animation.CrossFade("chara_homare@action01", 0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「もはやこれまでか！！\n　だがせめて貴様だけでもッ！」";
        }

        else
        if (val6 == 16)
        {
            BGMplay(0);
            charapic.SetActive(false);
            // Swaps the first body slot for the second one in the same step, with the face overlay
            // moving with it.
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_neo00";
            picturesprite_chara_face.spriteName = "chara_neo02";
            homare.animation.CrossFade("chara_homare@action01", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「ミコっ！\n　危ねぇ！！」";
        }

        else
        if (val6 == 17)
        {
            BGMplay(0);
            // Hides the dialogue box and both portrait layers before the fade, so no portrait
            // shows through the stage-clear overlay.
            speak.SetActive(false);
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            // Same TweenAlpha lookup as the failing endings, so fadein must carry the component
            // here as well.
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.8f);
            // stageclear and clip 1 take the place of gameend and clip 9 used by every other
            // ending.
            stageclear.SetActive(true);
            BGMplay(1);
            // Set after the 0.8 second wait but before the 2 second one. Leaving the scene during
            // the first wait would skip it.
            StageSaveFlag.stage12 = 1;

            yield return new WaitForSeconds(2.0f);
            Application.LoadLevel("stageselect");
        }

    }





    //////////////ここからゲームオーバー/////////////////
    public virtual IEnumerator gameover()
    {

        // Unlike the other methods, there is no multi-touch guard: every call advances
        // val_gameover. Like the speak_* methods it is an iterator, so it only runs when
        // enumerated, for example by StartCoroutine.
        val_gameover++;
        print((val_gameover + 1));

        // Plays clip 0 on every step, including step 5, where clip 9 takes over after the 0.8
        // second wait.
        BGMplay(0);

        if (val_gameover == 1)
        {

            // Restores cicon and the icons that an open choice panel had hidden, so the dialogue
            // can be advanced again.
            cicon.SetActive(true);
            giveup_icon.SetActive(true);
            twitter_icon.SetActive(true);
            flame_gameover.SetActive(true);
            // Turns off the frames and choice panels of rounds one to four together, so this step
            // works no matter which of those rounds the wrong answer came from. flame05 and
            // select05 are left as they are.
            flame01.SetActive(false);
            flame02.SetActive(false);
            flame03.SetActive(false);
            flame04.SetActive(false);
            select01.SetActive(false);
            select02.SetActive(false);
            select03.SetActive(false);
            select04.SetActive(false);
            charapic.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            picturesprite_chara_face.spriteName = "chara_taromaru03";
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「…え？\n　そういうことになるの？\n　おかしくない…かな？」";

        }

        else
        if (val_gameover == 2)
        {
            // Resets to camera1 alone by listing every camera, since the view in use depends on
            // the round that led here.
            camera1.SetActive(true);
            camera2.SetActive(false);
            camera3.SetActive(false);
            camera4.SetActive(false);
            camera5.SetActive(false);
            camera6.SetActive(false);
            camera7.SetActive(false);
            camera8.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            // The clip name must exist on the miko object's Animation component.
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「え…え！？\n　えっとそれは…あーっと…」";
        }

        else
        if (val_gameover == 3)
        {
            // The second body slot is used for this speaker, with the face overlay on top; step 4
            // hides both again.
            charapic2.SetActive(true);
            charapic_face.SetActive(true);
            picturesprite_chara2.spriteName = "chara_kaicyo00";
            picturesprite_chara_face.spriteName = "chara_kaicyo02";
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ミコさん…\n　そんないい加減な推理では\n　困りますよ…？」";
        }

        else
        if (val_gameover == 4)
        {
            charapic2.SetActive(false);
            charapic_face.SetActive(false);
            miko.animation.CrossFade("chara_miko@down01", 0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「くやしー！\n　考えがまとまらないわ！\n　ぐぬぬー…」";
        }


        else
        if (val_gameover == 5)
        {

            // The failing ending: hides the box, fades in the overlay, shows gameend with clip 9
            // and loads the stage select after 2 seconds.
            speak.SetActive(false);
            ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.8f);
            gameend.SetActive(true);
            BGMplay(9);
            yield return new WaitForSeconds(2.0f);

            Application.LoadLevel("stageselect");
        }
    }
        /// <summary>
        /// Loads the stage select scene at once, with no fade, sound or flag change.
        /// </summary>
        public virtual void stageselect()
    {
        Application.LoadLevel("stageselect");
    }
        public virtual void TWT()
    {
        Application.OpenURL("http://twitter.com/share?url=http://game-site.example/app.htm&text="
        + WWW.EscapeURL("現在１１面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
    }

        /// <summary>
        /// Assigning clip and then calling Play stops whatever audioSource was playing and starts
        /// the new clip from its beginning. Replaying the same index restarts it. BGMno must be
        /// within the BGM array's length.
        /// </summary>
        public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = this.BGM[BGMno];
        audioSource.Play();

    }
        /// <summary>
        /// The same as BGMplay but on audioSource2 with the BGM2 array. It plays regardless of the
        /// mute that Start may have set on that source.
        /// </summary>
        public virtual void BGM2play(int BGMno)
    {
        audioSource2.clip = this.BGM2[BGMno];
        audioSource2.Play();

    }


    /// <summary>
    /// Resets every step counter to zero, so the next call to any round, accusation or gameover
    /// starts from step 1 again. It does not restore the cameras, frames, panels or portraits that
    /// earlier steps changed.
    /// </summary>
    public virtual void Main()
    {

        val = 0;
        val2 = 0;
        val3 = 0;
        val4 = 0;
        val5 = 0;
        val6 = 0;
        val_gameover = 0;
    }


}
