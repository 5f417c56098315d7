/*
 * Runs a second tap-driven dialogue scene with the same control flow. Start gates the sub music on
 * StageSaveFlag.soundONOFF, plays BGM[0] and shows the opening narration. Every accepted speaknext
 * call raises val and rewrites the name, the text, the animations and the expression icons for
 * that step. This dialogue runs to step 20, and step 21 loads Gacya_story. Update keeps the sound
 * icon and money label in step with the shared static values each frame. The confirm dialog
 * (Shutdown, Select_OK, Select_NO) and the two clip players work as fixed index lookups into the
 * inspector-filled BGM and BGM2 tables.
 */
using UnityEngine;

/// <summary>
/// 
/// ガチャストーリー用
/// 
/// ７話
/// 
/// </summary>

[System.Serializable]
public class Gacya_story_07 : MonoBehaviour
{
    /// <summary>
    /// Main clip table. Index 0 plays on start and on each tap, and index 1 plays when the confirm
    /// dialog is cancelled, so at least two entries are needed.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];
    public AudioSource audioSource;
    /// <summary>
    /// Sub clip table, indexed only through BGM2play.
    /// </summary>
    public AudioClip[] BGM2 = new AudioClip[3];
    public AudioSource audioSource2;
    public GameObject BGMBOX;
    public GameObject lastmessage;

    public UISprite BGMicon_onoff;
    public AudioSource BGMONOFF;
    public GameObject BGMBASE;

    public GameObject ENDicon_on;
    public GameObject ENDicon_off;

    public UILabel Moneytext;

    public GameObject nameflame;
    public UILabel nametext;
    public UILabel speaktext;
    public GameObject speak;

    //----表情アイコン
    public GameObject efe_ase;
    /// <summary>
    /// Expression icons. Each is shown on a step and usually hidden on the next one, so at most a
    /// few are visible at once.
    /// </summary>
    public GameObject efe_hatena;
    public GameObject efe_bikkuri;
    public GameObject efe_love;
    public GameObject efe_wai;

    public GameObject kaicyo;
    public GameObject homare;
    public GameObject kasumi;

    /// <summary>
    /// Step counter for the dialogue. It runs from 0 (narration) through 20 (closing narration),
    /// and 21 triggers the scene load.
    /// </summary>
    public int val;

    //----画像表示用
    public UISprite picturesprite_item;             //アイテム専用スプライト
    public UISprite picturesprite_chara;            //スチル専用スプライト
    public GameObject itempic;                      //アイテムオブジェクト
    public GameObject charapic;                     //キャラスチルオブジェクト

    public GameObject fadein;
    public TweenAlpha ef2;

    public virtual void Start()
    {
        //BGM設定
        if (StageSaveFlag.soundONOFF == 0)
        {
            // Sound on: the music box is visible and the sub source plays unmuted.
            this.BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
        }
        // Sound off: the sub source is muted and stopped and the box hidden. Other flag values
        // skip both branches.
        if (StageSaveFlag.soundONOFF == 1)
        {
            audioSource2.mute = true;
            audioSource2.Stop();
            this.BGMBOX.SetActive(false);
        }
        // Plays regardless of the sound flag, since only the sub source is gated.
        BGMplay(0);

        speak.SetActive(true);
        // Opening narration shown before the first tap, with no speaker name.
        speaktext.text = "いつもは騒がしいはずの校舎\nその中の教室の一つで生徒会…\nもとい３年生の面々が話をしていた。";

    }

     /// <summary>
     /// Repaints two UI elements every frame: the sound icon from the flag and the money label from
     /// GacyaFlag.money.
     /// </summary>
     public virtual void Update()
    {
        //サウンドONOFFのアイコン
        switch (StageSaveFlag.soundONOFF)
        {
            // 0 shows the sound-on sprite, 1 the sound-off sprite, and anything else leaves the
            // sprite as it was.
            case 0:
                BGMicon_onoff.spriteName = "icon_sound";
                break;
            case 1:
                BGMicon_onoff.spriteName = "icon_sound-";
                break;
            default:
                break;
        }

        
        //金
        Moneytext.text = GacyaFlag.money.ToString();

    }


    /// <summary>
    /// ダイアログ送り処理
    /// </summary>
    public virtual void speaknext()
    {
        // The tap is ignored while more than one finger is touching. Mouse clicks report zero
        // touches and always pass.
        if (Input.touchCount > 1) return;
        // Incremented first, so the block that runs matches the new value. For example, the third
        // call sets val to 3 and shows the third line.
        val++;
        print(val + 1);
        // Restarts BGM[0] on every accepted tap.
        BGMplay(0);

        // One block per value from 1 to 21. Values above 21 match nothing, and the call then only
        // logs and replays the clip.
        if (val == 1)
        {
            // Step 1 turns the name frame on, and step 20 turns it off again.
            nameflame.SetActive(true);
            // A 0.3 second cross-fade of the legacy animation. The speaker gets a speak clip and
            // the previous speaker an idle clip.
            kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
            nametext.text = "[ffff00]カガミシマ会長";
            speaktext.text = "カスミさん制服で来るのは\n感心なことですが…\n今日は私服で大丈夫だと\n伝えませんでしたっけ？";
        }
        if (val == 2)
        {
            kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
            nametext.text = "[ffff00]カスミ嬢";
            speaktext.text = "でもでも生徒会長さん\nせっかくの新制服なんだもん\n３年生の私は１年間しか着れないから\nプライベートでも着たいの";
        }
        if (val == 3)
        {
            homare.animation.CrossFade("chara_homare@speak", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
            nametext.text = "[ffff00]ホマレ副会長";
            speaktext.text = "というか三年生は旧制服のままでも\n良かったのにわざわざ\n買ったのだったな…君は";
        }
        if (val == 4)
        {
            // efe_love shows during step 4 and is cleared at step 5. It is used again at steps 12
            // and 18.
            efe_love.SetActive(true);
            homare.animation.CrossFade("chara_homare@idel", 0.3f);
            kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f); 
            nametext.text = "[ffff00]カスミ嬢";
            speaktext.text = "だって旧制服ってダサいんだもん…\nところで今日は何の集まりなの？\n生徒会…じゃないわよね？\nタロウマルちゃんいないし";
        }
        if (val == 5)
        {
            efe_love.SetActive(false);
            kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
            nametext.text = "[ffff00]カガミシマ会長";
            speaktext.text = "あの子に色目を使うのはおよしなさい\nごほん…まあそれはそれとして\nどうも最近妙な出来事が多いのです\n今もそうなのですが…";
        }
        if (val == 6)
        {
            kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f); 
            homare.animation.CrossFade("chara_homare@speak", 0.3f);
            nametext.text = "[ffff00]ホマレ副会長";
            speaktext.text = "我々は何度かおかしなことに\n巻き込まれたことがあってな…\nだが今回はカスミ君もいる\nそう…規模が大きくなっているのだ";
        }
        if (val == 7)
        {
            // The question icon lasts one step and is hidden at step 8.
            efe_hatena.SetActive(true);
            homare.animation.CrossFade("chara_homare@idel", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f); 
            nametext.text = "[ffff00]カスミ嬢";
            speaktext.text = "あらあら…そうなのねー\nでもそんな得体のしれない出来事…\n私たちにどうにかできるのかしら？";
        }
        if (val == 8)
        {
            efe_hatena.SetActive(false);
            // A think clip is used here instead of speak, and idle restores the character at step
            // 9.
            kaicyo.animation.CrossFade("chara_kaicyo@think", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
            nametext.text = "[ffff00]カガミシマ会長";
            speaktext.text = "む…痛いところを…\nですがその通りなのです\n私たちには何もできません\nしかし…それでは生徒会の面目が…";
        }
        if (val == 9)
        {
            kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f); 
            homare.animation.CrossFade("chara_homare@speak", 0.3f);
            nametext.text = "[ffff00]ホマレ副会長";
            speaktext.text = "生徒会長は現状の我々の\nモブキャラ的ポジションに\n心を痛められているのだ…";
        }
        if (val == 10)
        {
            // The exclamation icon is visible only during step 10 and is cleared at step 11.
            efe_bikkuri.SetActive(true);
            kaicyo.animation.CrossFade("chara_homare@action01", 0.3f);
            homare.animation.CrossFade("chara_taromaru@action01", 0.3f); 
            nametext.text = "[ffff00]カガミシマ会長";
            speaktext.text = "うるさいですよ！ホマレ副会長\nへたな勘繰りはおやめなさい…";
        }
        if (val == 11)
        {
            efe_bikkuri.SetActive(false);
            kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
            homare.animation.CrossFade("chara_miko@down01", 0.3f); 
            nametext.text = "[ffff00]ホマレ副会長";
            speaktext.text = "し…失礼しました";
        }
        if (val == 12)
        {
            efe_love.SetActive(true);
            homare.animation.CrossFade("chara_homare@idel", 0.3f);
            kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
            nametext.text = "[ffff00]カスミ嬢";
            speaktext.text = "頭の上がらないホマレ君も素敵よ\nあ…でもね生徒会長さん\n私たちでどうにもできないことに\n無理に首を突っ込むことないと思うの";
        }
        if (val == 13)
        {
            efe_love.SetActive(false);
            kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
            kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
            nametext.text = "[ffff00]カガミシマ会長";
            speaktext.text = "そ…そんなことはできません！\n校内で起きた悪しき出来事は\n我々の手によって安全に解決\nされなければなりません！";
        }
        if (val == 14)
        {
            kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
            nametext.text = "[ffff00]カスミ嬢";
            speaktext.text = "困ったわねぇ…\nだったらその異変に対抗できる\nレトロゲーム部…だったかしら？\n彼らを援助するのはどうかしら？";
        }
        if (val == 15)
        {
            kaicyo.animation.CrossFade("chara_kaicyo@think", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
            nametext.text = "[ffff00]カガミシマ会長";
            speaktext.text = "む…う…しかし…\nあの部は部活としてはどうにも\n不健全で前々から苦手でしたし…\n私の立場が…";
        }
        if (val == 16)
        {
            // efe_wai is on for step 16 only.
            efe_wai.SetActive(true);
            kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
            nametext.text = "[ffff00]カスミ嬢";
            speaktext.text = "まぁ援助は建前で私たちの手で\n有効に使ってあげればいいと思うの\n言うなら私たちが指揮官で\nあの部は兵士といった感じかしら";
        }
        if (val == 17)
        {
            efe_wai.SetActive(false);
            kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f); 
            kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
            nametext.text = "[ffff00]カガミシマ会長";
            speaktext.text = "なるほど…\nそれならありかもしれませんね\n体よく貸しをつくっておけますし\nふむ…流石ですねカスミさん";
        }
        if (val == 18)
        {
            // efe_love is turned on again here. Step 19 adds efe_ase, and neither is hidden before
            // the load at step 21.
            efe_love.SetActive(true);
            kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
            kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
            nametext.text = "[ffff00]カスミ嬢";
            speaktext.text = "ね…ホマレ君\nこれで生徒会長さんも\n落ち着いてくれたでしょ？";
        }
        if (val == 19)
        {
            efe_ase.SetActive(true);
            kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
            homare.animation.CrossFade("chara_miko@down01", 0.3f);
            nametext.text = "[ffff00]ホマレ副会長";
            speaktext.text = "（相変わらずカスミ君は\n　何が本心なのか分からないな…\n　はぁ…心が疲れる…）";
        }
        if (val == 20)
        {
            // Closing narration: the name is cleared and its frame hidden.
            nametext.text = string.Empty;
            nameflame.SetActive(false);
            speaktext.text = "なにやら妙なことを考えている生徒会\n…もとい３年生たち。\n彼女らには彼女らの思いがある様子\nはてさて…どうなることやら";
        }
        if (val == 21)
        {
            // Loads Gacya_story by name, so that scene must be listed in the build settings.
            Application.LoadLevel("Gacya_story");
        }
    }


    /// <summary>
    /// Flips the shared flag between 0 and 1. Any value other than 0 is treated as off and becomes
    /// 0. The BGMONOFF source and the BGMBASE object follow the new state.
    /// </summary>
    public virtual void SoundONOFF()
    {
        if (StageSaveFlag.soundONOFF == 0)
        {
            StageSaveFlag.soundONOFF = 1;
            BGMONOFF.mute = true;
            BGMONOFF.Stop();
            BGMBASE.SetActive(false);
            // Updates the icon immediately rather than waiting for the next Update.
            BGMicon_onoff.spriteName = "icon_sound-";
            print("off");
        }
        else
        {
            BGMBASE.SetActive(true);
            StageSaveFlag.soundONOFF = 0;
            BGMONOFF.mute = false;
            BGMONOFF.Play();
            BGMicon_onoff.spriteName = "icon_sound";
            print("on");
        }

    }
    
    /// <summary>
    /// 本当に最初から？
    /// </summary>
    public virtual void Shutdown()
    {
        // Opens the confirm panel, whose buttons call Select_OK and Select_NO.
        lastmessage.SetActive(true);
        // Saves GacyaFlag.money to PlayerPrefs under the key "「金」". Readers must use this exact
        // key.
        PlayerPrefs.SetInt("「金」", GacyaFlag.money);
        BGMplay(0);
    }

    public virtual void Select_OK()
    {
        // Confirming leaves for the same scene as the final dialogue step.
        Application.LoadLevel("Gacya_story");
    }

    public virtual void Select_NO()
    {
        // Cancelling plays BGM[1] and then hides the panel.
        BGMplay(1);
        lastmessage.SetActive(false);
    }

    /// <summary>
    /// BGM再生
    /// </summary>
    /// <param name="BGMno"></param>
    public virtual void BGMplay(int BGMno)
    {
        // Looks up the table with no bounds check, so an index at or past BGM.Length throws.
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }

    /// <summary>
    /// サブBGM再生
    /// </summary>
    /// <param name="BGMno"></param>
    public virtual void BGM2play(int BGMno)
    {
        // Sets and starts the sub source's clip from BGM2, replacing what Start began playing.
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    public virtual void Main()
    {
        // Resets the counter to the narration state so the next speaknext shows step 1. Labels and
        // icons keep their current state.
        val = 0;
    }
}
