/*
 * Runs the stage-select screen. Start applies the shared sound setting, copies every progress flag
 * from StageSaveFlag into PlayerPrefs, and shows each stage icon whose flag is 1. Each icon
 * handler opens the confirmation panel, plays clip 0, writes a title into the label and stores a
 * numeric code in stagearea. Select_OK then turns that code into a scene load or a quit, and
 * Select_NO plays clip 1 and closes the panel. SoundONOFF flips StageSaveFlag.soundONOFF, and
 * Update sets the speaker icon sprite from that flag on every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Click_Select : MonoBehaviour
{
    /// <summary>
    /// Both clip arrays hold three slots, so BGMplay accepts only indices 0 to 2; this class uses 0
    /// and 1. These values are defaults that serialized inspector data can replace. stagearea
    /// starts at 0, which Select_OK maps to the "OP" scene, so confirming before choosing anything
    /// loads the opening.
    /// </summary>
    public Click_Select()
    {
        BGM = new AudioClip[3];
        BGM2 = new AudioClip[3];
        stagearea = 0;
    }

    public virtual void Start()
    {
        // soundONOFF is read as 0 meaning sound on and 1 meaning off. Any other value skips both
        // blocks and leaves audioSource2 and BGMBOX in their scene state.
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

        // Mirrors the static progress flags into PlayerPrefs each time this screen starts. Any
        // code that reads these flags back must use exactly the same key strings.
        PlayerPrefs.SetInt("「ステージ１フラグ」", StageSaveFlag.stage01);
        PlayerPrefs.SetInt("「ステージ２フラグ」", StageSaveFlag.stage02);
        PlayerPrefs.SetInt("「ステージ３フラグ」", StageSaveFlag.stage03);
        PlayerPrefs.SetInt("「ステージ４フラグ」", StageSaveFlag.stage04);
        PlayerPrefs.SetInt("「ステージ５フラグ」", StageSaveFlag.stage05);
        PlayerPrefs.SetInt("「ステージ６フラグ」", StageSaveFlag.stage06);
        PlayerPrefs.SetInt("「ステージ６太郎丸フラグ」", StageSaveFlag.stage06taro);
        PlayerPrefs.SetInt("「ステージ７フラグ」", StageSaveFlag.stage07);
        PlayerPrefs.SetInt("「ステージ７太郎丸フラグ」", StageSaveFlag.stage07taro);
        PlayerPrefs.SetInt("「ステージ８フラグ」", StageSaveFlag.stage08);
        PlayerPrefs.SetInt("「ステージ８太郎丸フラグ」", StageSaveFlag.stage08taro);
        PlayerPrefs.SetInt("「バッドエンドＡ」", StageSaveFlag.stageBAD01);
        PlayerPrefs.SetInt("「バッドエンドＢ」", StageSaveFlag.stageBAD02);
        PlayerPrefs.SetInt("「ステージ９フラグ」", StageSaveFlag.stage09);
        PlayerPrefs.SetInt("「ステージ９太郎丸フラグ」", StageSaveFlag.stage09taro);
        PlayerPrefs.SetInt("「ステージ１０フラグ」", StageSaveFlag.stage10);
        PlayerPrefs.SetInt("「ステージ１１フラグ」", StageSaveFlag.stage11);
        PlayerPrefs.SetInt("「ステージ１２フラグ」", StageSaveFlag.stage12);
        PlayerPrefs.SetInt("「エンディングＡ」", StageSaveFlag.stageED01);
        PlayerPrefs.SetInt("「エンディングＢ」", StageSaveFlag.stageED02);
        PlayerPrefs.SetInt("「バッドエンドＣ」", StageSaveFlag.stageBAD03);
        PlayerPrefs.SetInt("「ステージ０詩央フラグ」", StageSaveFlag.stage00sio);
        PlayerPrefs.SetInt("「ステージ１詩央フラグ」", StageSaveFlag.stage01sio);
        PlayerPrefs.SetInt("「ステージ２詩央フラグ」", StageSaveFlag.stage02sio);
        PlayerPrefs.SetInt("「ステージ３詩央フラグ」", StageSaveFlag.stage03sio);
        PlayerPrefs.SetInt("「ステージ１０詩央フラグ」", StageSaveFlag.stage10sio);
        PlayerPrefs.SetInt("「ステージ１１詩央フラグ」", StageSaveFlag.stage11sio);
        PlayerPrefs.SetInt("「ステージ１２詩央フラグ」", StageSaveFlag.stage12sio);
        PlayerPrefs.SetInt("「エンディングＣ」", StageSaveFlag.stageED03);
        PlayerPrefs.SetInt("「ステージ２IFフラグ」", StageSaveFlag.stage02if);
        PlayerPrefs.SetInt("「ステージ３IFフラグ」", StageSaveFlag.stage03if);
        PlayerPrefs.SetInt("「エンディングIF」", StageSaveFlag.stageEDif);


        // Icons are only ever switched on here, never off. An icon whose flag is not 1 keeps
        // whatever active state the scene gave it.
        if (StageSaveFlag.stage02 == 1)
            stageicon_02.SetActive(true);
        // Clearing stage 03 also reveals the 02 short-scenario icon. Later blocks pair icons the
        // same way: stage05 reveals 04ss, stage07 reveals 06ss, stage07taro reveals 06taross, and
        // stage10sio reveals the 03sio connecting line.
        if (StageSaveFlag.stage03 == 1)
        {
            stageicon_03.SetActive(true);
            stageicon_02ss.SetActive(true);
        }
        if (StageSaveFlag.stage04 == 1)
            stageicon_04.SetActive(true);
        if (StageSaveFlag.stage05 == 1)
        {
            stageicon_05.SetActive(true);
            stageicon_05taro.SetActive(true);
            stageicon_04ss.SetActive(true);
        }
        if (StageSaveFlag.stage06 == 1)
            stageicon_06.SetActive(true);
        if (StageSaveFlag.stage06taro == 1)
            stageicon_06taro.SetActive(true);
        if (StageSaveFlag.stage07 == 1)
        {
            stageicon_06ss.SetActive(true);
            stageicon_07.SetActive(true);
        }
        if (StageSaveFlag.stage07taro == 1)
        {
            stageicon_06taross.SetActive(true);
            stageicon_07taro.SetActive(true);
        }
        if (StageSaveFlag.stage08 == 1)
            stageicon_08.SetActive(true);
        if (StageSaveFlag.stage08taro == 1)
            stageicon_08taro.SetActive(true);
        if (StageSaveFlag.stageBAD01 == 1)
            stageicon_08badend.SetActive(true);
        if (StageSaveFlag.stageBAD02 == 1)
            stageicon_08tarobadend.SetActive(true);
        // The stage 09 icons appear only when both route flags are 1. For example, stage09 = 1
        // with stage09taro = 0 shows neither icon.
        if (StageSaveFlag.stage09 == 1 && StageSaveFlag.stage09taro == 1)
        {
            stageicon_09ss.SetActive(true);
            stageicon_09.SetActive(true);
        }
        if (StageSaveFlag.stage10 == 1)
            stageicon_10.SetActive(true);
        if (StageSaveFlag.stage11 == 1)
            stageicon_11.SetActive(true);
        if (StageSaveFlag.stage12 == 1)
            stageicon_12.SetActive(true);
        if (StageSaveFlag.stage00sio == 1)
            stageicon_00sio.SetActive(true);
        if (StageSaveFlag.stage01sio == 1)
            stageicon_01sio.SetActive(true);
        if (StageSaveFlag.stage02sio == 1)
            stageicon_02sio.SetActive(true);
        if (StageSaveFlag.stage03sio == 1)
            stageicon_03sio.SetActive(true);
        if (StageSaveFlag.stage10sio == 1)
        {
            stageicon_03sioline.SetActive(true);
            stageicon_10sio.SetActive(true);
        }
        if (StageSaveFlag.stage11sio == 1)
            stageicon_11sio.SetActive(true);
        if (StageSaveFlag.stage12sio == 1)
            stageicon_12sio.SetActive(true);
        if (StageSaveFlag.stageED01 == 1)
            stageicon_ED01.SetActive(true);
        if (StageSaveFlag.stageED02 == 1)
            stageicon_ED02.SetActive(true);
        if (StageSaveFlag.stageED03 == 1)
            stageicon_ED03.SetActive(true);
        // The 01if icon needs both ED03 and ED02. ED01 alone or ED03 alone is not enough.
        if (StageSaveFlag.stageED03 == 1 && StageSaveFlag.stageED02 == 1)
            stageicon_01if.SetActive(true);
        if (StageSaveFlag.stage02if == 1)
            stageicon_02if.SetActive(true);
        if (StageSaveFlag.stage03if == 1)
            stageicon_03if.SetActive(true);
        // A single flag, stageEDif, unlocks two icons: the EDif icon and the second extra-stage
        // icon.
        if (StageSaveFlag.stageEDif == 1)
        {
            stageicon_EDif.SetActive(true);
            stageicon_EX2.SetActive(true);
        }
        // The first extra stage needs five flags at 1: EDif, both bad ends A and B, and endings A
        // and B. ED03 and bad end C are not part of this condition.
        if (StageSaveFlag.stageEDif == 1 && StageSaveFlag.stageBAD01 == 1 && StageSaveFlag.stageBAD02 == 1 && StageSaveFlag.stageED01 == 1 &&
                StageSaveFlag.stageED02 == 1)
            stageicon_EX.SetActive(true);
    }

    public virtual void Update()
    {
        // This runs every frame, so the sprite follows soundONOFF even when another script changes
        // the flag. Values other than 0 or 1 leave the sprite unchanged.
        if (StageSaveFlag.soundONOFF == 0)
            BGMicon_onoff.spriteName = "startmenu_06";
        if (StageSaveFlag.soundONOFF == 1)
            BGMicon_onoff.spriteName = "startmenu_06-";
    }

    /// <summary>
    /// Code 5 makes Select_OK call Application.Quit instead of loading a scene.
    /// </summary>
    public virtual void Shutdown()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "　ゲームを終了しますか？";
        stagearea = 5;
    }

    /// <summary>
    /// Toggles using BGMONOFF and BGMBASE, which are separate inspector references from the
    /// audioSource2 and BGMBOX that Start uses. Any current value other than 0 takes the else
    /// branch, which switches sound on and resets the flag to 0.
    /// </summary>
    public virtual void SoundONOFF()
    {
        if (StageSaveFlag.soundONOFF == 0)
        {
            StageSaveFlag.soundONOFF = 1;
            BGMONOFF.mute = true;
            BGMONOFF.Stop();
            BGMBASE.SetActive(false);
            BGMicon_onoff.spriteName = "startmenu_06-";
            print("off");
        }
        else
        {
            BGMBASE.SetActive(true);
            StageSaveFlag.soundONOFF = 0;
            BGMONOFF.mute = false;
            BGMONOFF.Play();
            BGMicon_onoff.spriteName = "startmenu_06";
            print("on");
        }
    }



    /// <summary>
    /// Loads the Archive scene directly, with no confirmation panel and no change to stagearea.
    /// </summary>
    public virtual void Archive()
    {
        BGMplay(0);
        Application.LoadLevel("Archive");
    }

    /// <summary>
    /// Code 999 is mapped to the Hint scene in Select_OK.
    /// </summary>
    public virtual void Stage_hint()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "※ヒントコーナーになります\n　行き詰った時のみお使い下さい";
        stagearea = 999;
    }

    public virtual void Stage_omake()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "※おまけコーナーになります\n　本編とは特に関係ございません";
        stagearea = 888;
    }

    /// <summary>
    /// Every selection handler follows the same pattern and differs only in title and code. Codes
    /// are built as stage number times ten plus an offset: +5 or +3/+4 for short scenarios, +1 for
    /// the B route, +6 for the sio variants and +8 for the if variants. Endings use 9xx and extra
    /// stages use 8xx. For example, Stage_05taro gives 5 × 10 + 1 = 51.
    /// </summary>
    public virtual void Stage_00()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "オープニング\n   「異変は突然に」";
        stagearea = 0;
    }

    public virtual void Stage_01()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ01\n   「はじまりの電車」";
        stagearea = 10;
    }

    public virtual void Stage_02()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ02\n   「きさらぎ駅という駅」";
        stagearea = 20;
    }

    public virtual void Stage_02ss()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートシナリオ\n   「巻き込まれた者達」";
        stagearea = 25;
    }

    public virtual void Stage_03()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ03\n   「古びた駅舎」";
        stagearea = 30;
    }

    public virtual void Stage_04()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ04\n   「駅前混沌広場」";
        stagearea = 40;
    }

    public virtual void Stage_04ss()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートシナリオ\n   「更に巻き込まれた者達」";
        stagearea = 45;
    }

    public virtual void Stage_05()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ05Ａ\n   「人のいない広場」";
        stagearea = 50;
    }

    public virtual void Stage_05taro()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ05Ｂ\n   「再びの駅舎」";
        stagearea = 51;
    }

    public virtual void Stage_06()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ06Ａ\n   「ゲームのある駄菓子屋」";
        stagearea = 60;
    }

    public virtual void Stage_06taro()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ06Ｂ\n   「もう一つの扉の先」";
        stagearea = 61;
    }

    public virtual void Stage_SS06()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートシナリオ\n   「昔馴染みとの再会」";
        stagearea = 63;
    }

    public virtual void Stage_SS06taro()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートシナリオ\n   「偶然の珍客」";
        stagearea = 64;
    }

    public virtual void Stage_07()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ07Ａ\n   「謎を探す謎」";
        stagearea = 70;
    }

    public virtual void Stage_07taro()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ07Ｂ\n   「突きつけられる問題」";
        stagearea = 71;
    }

    public virtual void Stage_08()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ08Ａ\n   「近くて遠い距離」";
        stagearea = 80;
    }

    public virtual void Stage_08taro()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ08Ｂ\n   「合流を目指す」";
        stagearea = 81;
    }

    public virtual void BAD_08()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "バッドエンディング\n   「無謀と勇敢は違う」";
        stagearea = 84;
    }

    public virtual void BAD_08taro()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "バッドエンディング\n   「意味なき脱出」";
        stagearea = 85;
    }

    public virtual void Stage_09()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ09\n   「手を取り合って」";
        stagearea = 90;
    }

    public virtual void Stage_SS09()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートシナリオ\n   「増えたのは仲間と謎と…」";
        stagearea = 93;
    }

    public virtual void Stage_10()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ10\n   「深森の十字路」";
        stagearea = 100;
    }

    public virtual void Stage_11()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ11\n   「犯人ロンパ」";
        stagearea = 110;
    }

    public virtual void BAD_11()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "バッドエンディング\n   「何も残らない」";
        stagearea = 113;
    }

    public virtual void Stage_12()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ12\n   「脱出！」";
        stagearea = 120;
    }

    /// <summary>
    /// Code 910 is mapped in Select_OK to the "ED_02" scene. Code 920 below is mapped to "ED_01".
    /// </summary>
    public virtual void Stage_ED()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "エンディングＡ\n   「日常への帰還」";
        stagearea = 910;
    }

    public virtual void Stage_EDa()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "エンディングＢ\n   「生還の代償」";
        stagearea = 920;
    }



    /// <summary>
    /// Opening-level variants use single-digit codes: this handler gives 6, and Stage_ifSS gives
    /// 18.
    /// </summary>
    public virtual void Stage_SS00sio()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートシナリオ\n   「迷い人」";
        stagearea = 6;
    }

    public virtual void Stage_01sio()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ01neo\n   「脱出を目指して」";
        stagearea = 16;
    }

    public virtual void Stage_02sio()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ02neo\n   「行きつく果て」";
        stagearea = 26;
    }

    public virtual void Stage_SS03sio()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートシナリオ\n   「思いを伝える存在」";
        stagearea = 36;
    }

    public virtual void Stage_SS10sio()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートシナリオ\n   「シオという人物」";
        stagearea = 106;
    }

    public virtual void Stage_11sio()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ11neo\n   「助けられる人」";
        stagearea = 116;
    }

    public virtual void Stage_12sio()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ12neo\n   「追及！追いつめられて」";
        stagearea = 126;
    }

    /// <summary>
    /// The endings continue in steps of ten: this handler gives 930 ("ED_03") and Stage_EDif gives
    /// 940 ("ED_04").
    /// </summary>
    public virtual void Stage_EDtrue()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "トゥルーエンディング\n   「皆と一緒に」";
        stagearea = 930;
    }

    public virtual void Stage_ifSS()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ショートストーリーif\n   「招かれざる者」";
        stagearea = 18;
    }

    public virtual void Stage_02if()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ02if\n   「先んずれば魔をも制す」";
        stagearea = 28;
    }

    public virtual void Stage_03if()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "ステージ03if\n   「悪しき気配断つべし」";
        stagearea = 38;
    }

    public virtual void Stage_EDif()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "エンディングif\n   「完璧人間なんていない」";
        stagearea = 940;
    }

    /// <summary>
    /// Extra-stage codes step by ten from 800. Select_OK maps 800 to "Stage_EX" and 810 to
    /// "Stage_EX2".
    /// </summary>
    public virtual void Stage_EX()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "エクストラステージ\n   「残り香電車」";
        stagearea = 800;
    }

    public virtual void Stage_EX2()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "エクストラステージ\n   「かくれんぼ」";
        stagearea = 810;
    }

    public virtual void Stage_EX3()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "エクストラステージ\n   「開け正解の扉」";
        stagearea = 820;
    }

    public virtual void Stage_EX4()
    {
        stagemessage.SetActive(true);
        BGMplay(0);
        stagetext.text = "エクストラステージ\n   「異世界者を倒せ」";
        stagearea = 830;
    }

    /// <summary>
    /// The int code is compared with double literals; each int converts exactly, so the equality
    /// tests behave like integer matches. The tests are independent ifs rather than else-ifs, but
    /// the codes are all different, so at most one branch runs. A code with no matching branch does
    /// nothing and leaves the panel open. For example, stagearea 51 loads "Stage_05taro".
    /// </summary>
    public virtual void Select_OK()
    {
        var area = stagearea;
        if (area == 5.0)
            Application.Quit();

        if (area == 0.0)
            Application.LoadLevel("OP");

        if (area == 10.0)
            Application.LoadLevel("Stage_01");

        if (area == 20.0)
            Application.LoadLevel("Stage_02");

        if (area == 25.0)
            Application.LoadLevel("Stage_02ss");

        if (area == 30.0)
            Application.LoadLevel("Stage_03");

        if (area == 40.0)
            Application.LoadLevel("Stage_04");

        if (area == 45.0)
            Application.LoadLevel("Stage_04ss");

        if (area == 50.0)
            Application.LoadLevel("Stage_05");

        if (area == 51.0)
            Application.LoadLevel("Stage_05taro");

        if (area == 60.0)
            Application.LoadLevel("Stage_06");

        if (area == 61.0)
            Application.LoadLevel("Stage_06taro");

        if (area == 63.0)
            Application.LoadLevel("Stage_06ss");

        if (area == 64.0)
            Application.LoadLevel("Stage_06sstaro");

        if (area == 70.0)
            Application.LoadLevel("Stage_07");

        if (area == 71.0)
            Application.LoadLevel("Stage_07taro");

        if (area == 80.0)
            Application.LoadLevel("Stage_08");

        if (area == 81.0)
            Application.LoadLevel("Stage_08taro");

        if (area == 84.0)
            Application.LoadLevel("BAD_01");

        if (area == 85.0)
            Application.LoadLevel("BAD_02");

        if (area == 90.0)
            Application.LoadLevel("Stage_09");

        if (area == 93.0)
            Application.LoadLevel("Stage_09ss");

        if (area == 100.0)
            Application.LoadLevel("Stage_10");

        if (area == 110.0)
            Application.LoadLevel("Stage_11");

        if (area == 120.0)
            Application.LoadLevel("Stage_12");

        if (area == 910.0)
            Application.LoadLevel("ED_02");

        if (area == 920.0)
            Application.LoadLevel("ED_01");

        if (area == 6.0)
            Application.LoadLevel("Stage_00sssio");

        if (area == 16.0)
            Application.LoadLevel("Stage_01sio");

        if (area == 26.0)
            Application.LoadLevel("Stage_02sio");

        if (area == 36.0)
            Application.LoadLevel("Stage_03sssio");

        if (area == 106.0)
            Application.LoadLevel("Stage_10sssio");

        if (area == 116.0)
            Application.LoadLevel("Stage_11sio");

        if (area == 126.0)
            Application.LoadLevel("Stage_12sio");

        if (area == 930.0)
            Application.LoadLevel("ED_03");

        if (area == 18.0)
            Application.LoadLevel("Stage_01ssif");

        if (area == 28.0)
            Application.LoadLevel("Stage_02if");

        if (area == 38.0)
            Application.LoadLevel("Stage_03if");

        if (area == 940.0)
            Application.LoadLevel("ED_04");

        if (area == 800.0)
            Application.LoadLevel("Stage_EX");

        if (area == 810.0)
            Application.LoadLevel("Stage_EX2");

        if (area == 999.0)
            Application.LoadLevel("Hint");
    }

    /// <summary>
    /// stagearea keeps the cancelled code. A later Select_OK with no new selection would act on the
    /// previous choice.
    /// </summary>
    public virtual void Select_NO()
    {
        BGMplay(1);
        stagemessage.SetActive(false);
    }

    /// <summary>
    /// Replaces the clip on audioSource and restarts it. This is a separate channel from
    /// audioSource2, which Start controls. An index at or beyond BGM.Length throws
    /// IndexOutOfRangeException.
    /// </summary>
    public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Index 0 plays when a selection panel opens or Shutdown runs; index 1 plays when Select_NO
    /// cancels.
    /// </summary>
    public AudioClip[] BGM;

    public AudioSource audioSource;

    public AudioClip[] BGM2;

    public AudioSource audioSource2;

    public GameObject BGMBOX;

    public GameObject stagemessage;

    public UILabel stagetext;

    /// <summary>
    /// Code of the pending selection, read only by Select_OK.
    /// </summary>
    public int stagearea;

    public UISprite BGMicon_onoff;

    /// <summary>
    /// AudioSource that SoundONOFF mutes and stops, or unmutes and plays.
    /// </summary>
    public AudioSource BGMONOFF;

    public GameObject BGMBASE;

    public GameObject stageicon_01;

    public GameObject stageicon_02;

    public GameObject stageicon_02ss;

    public GameObject stageicon_03;

    public GameObject stageicon_04;

    public GameObject stageicon_04ss;

    public GameObject stageicon_05;

    public GameObject stageicon_05taro;

    public GameObject stageicon_06;

    public GameObject stageicon_06taro;

    public GameObject stageicon_06ss;

    public GameObject stageicon_06taross;

    public GameObject stageicon_07;

    public GameObject stageicon_07taro;

    public GameObject stageicon_08;

    public GameObject stageicon_08taro;

    public GameObject stageicon_08badend;

    public GameObject stageicon_08tarobadend;

    public GameObject stageicon_09ss;

    public GameObject stageicon_09;

    public GameObject stageicon_10;

    public GameObject stageicon_11;

    public GameObject stageicon_12;

    public GameObject stageicon_00sio;

    public GameObject stageicon_01sio;
    
    public GameObject stageicon_02sio;

    public GameObject stageicon_03sio;
    public GameObject stageicon_03sioline;

    public GameObject stageicon_10sio;

    public GameObject stageicon_11sio;

    public GameObject stageicon_12sio;

    public GameObject stageicon_ED01;

    public GameObject stageicon_ED02;

    public GameObject stageicon_ED03;

    public GameObject stageicon_01if;

    public GameObject stageicon_02if;

    public GameObject stageicon_03if;

    public GameObject stageicon_EDif;

    public GameObject stageicon_EX;

    public GameObject stageicon_EX2;
}
