/*
 * Runs a tap-driven dialogue scene. Start sets up the sub music from the shared sound flag and
 * shows the opening narration. Each call to speaknext then raises the step counter val and swaps
 * the speaker name, the text and the character animations, until step 19 loads the Gacya_story
 * scene. Update redraws the sound icon and the money label every frame from the static values in
 * StageSaveFlag and GacyaFlag, so changes made by SoundONOFF or by other scenes appear on the next
 * frame. Shutdown, Select_OK and Select_NO form a confirm dialog, and BGMplay and BGM2play swap
 * the clip on the main and sub audio sources.
 */
using UnityEngine;

/// <summary>
/// 
/// ガチャストーリー用
/// 
/// ６話
/// 
/// </summary>

[System.Serializable]
public class Gacya_story_06 : MonoBehaviour
{
    /// <summary>
    /// Clip table read by BGMplay. The inspector can resize it, and every index passed in must stay
    /// below its length or the lookup throws.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];
    public AudioSource audioSource;
    /// <summary>
    /// Clip table for BGM2play on audioSource2. The same index rule applies.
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

    public GameObject bucyo;

    public GameObject runaru;

    public GameObject takuto;

    public GameObject miwa;

    //----表情アイコン
    public GameObject efe_ase;
    public GameObject efe_ira;
    public GameObject efe_wai;

    /// <summary>
    /// Dialogue step counter. 0 is the opening narration, steps 1 to 18 are the lines, and 19 loads
    /// the next scene.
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
            // A flag of 0 means sound is on, so the music box is shown and the sub source starts
            // unmuted.
            this.BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
        }
        // A flag of 1 means sound is off. Any other value matches neither branch, so the sub
        // source and the box stay as the scene loaded them.
        if (StageSaveFlag.soundONOFF == 1)
        {
            audioSource2.mute = true;
            audioSource2.Stop();
            this.BGMBOX.SetActive(false);
        }
        // The main source plays BGM[0] whatever the flag says, because only audioSource2 is gated
        // above.
        BGMplay(0);

        speak.SetActive(true);
        // This is the step 0 text. The name frame stays hidden until step 1 turns it on.
        speaktext.text = "町はずれの無人駅…\nそこに同じ学校の二年生が\n数名集合していた。";

    }

     /// <summary>
     /// Runs every frame. Besides the icon, it copies GacyaFlag.money into the money label, so the
     /// label always shows the current static value.
     /// </summary>
     public virtual void Update()
    {
        //サウンドONOFFのアイコン
        switch (StageSaveFlag.soundONOFF)
        {
            // Flag values other than 0 and 1 fall to default and keep whatever sprite was last
            // set.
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
        // With two or more fingers down, the call returns without advancing. A single touch or a
        // mouse click has a touchCount below 2 and passes.
        if (Input.touchCount > 1) return;
        // The counter is raised before the checks, so the first call moves val from 0 to 1 and
        // shows the first named line.
        val++;
        // Logs one more than the step just reached, for example 2 at step 1.
        print(val + 1);
        // AudioSource.Play restarts BGM[0] from the start on every accepted tap.
        BGMplay(0);

        // The checks are separate ifs, but each tests a distinct value, so one block runs per tap
        // for val 1 to 19 and none runs above 19.
        if (val == 1)
        {
            nameflame.SetActive(true);
            // CrossFade blends to the named legacy animation over 0.3 seconds. The new speaker
            // goes to a speak clip and the previous one returns to idle.
            runaru.animation.CrossFade("chara_runaru@speak", 0.3f);
            nametext.text = "[ffff00]ルナール先輩";
            speaktext.text = "…ということで\n連絡がとれた二年のみんなに\n集合してもらったんだけど";
        }
        if (val == 2)
        {
            bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
            runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
            nametext.text = "[ffff00]サギヤマ部長";
            speaktext.text = "なんで集合場所が駅やねん\nしかも廃線待ったなしのローカル線\nま…ええけど";
        }
        if (val == 3)
        {
            takuto.animation.CrossFade("chara_takuto@speak", 0.3f);
            bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
            nametext.text = "[ffff00]タクトくん";
            speaktext.text = "…てかなんで俺にまで声かけたんだ？\nまあ様子がおかしいのは\n気になったけどよ";
        }
        if (val == 4)
        {
            miwa.animation.CrossFade("chara_miwa@speak", 0.3f);
            takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
            nametext.text = "[ffff00]ミワさん";
            speaktext.text = "あ…あのぉ…\nそちらの目つきの悪い男性は\nどちら様でしょうか…？";
        }
        if (val == 5)
        {
            // This icon shows only during step 5. Step 6 clears it and turns on efe_ase, which
            // step 7 clears.
            efe_ira.SetActive(true);
            miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
            takuto.animation.CrossFade("chara_takuto@speak", 0.3f);
            nametext.text = "[ffff00]タクトくん";
            speaktext.text = "誰が目つき悪いだってぇ？\nお前も似たようなもんじゃねぇか";
        }
        if (val == 6)
        {
            efe_ira.SetActive(false);
            efe_ase.SetActive(true);
            miwa.animation.CrossFade("chara_taromaru@action01", 0.3f);
            takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
            nametext.text = "[ffff00]ミワさん";
            speaktext.text = "ひいいいいぃぃぃぃ～！";
        }
        if (val == 7)
        {
            efe_ase.SetActive(false);
            runaru.animation.CrossFade("chara_runaru@speak", 0.3f);
            miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
            nametext.text = "[ffff00]ルナール先輩";
            speaktext.text = "はいはい…そこまで\nタクト君は元レトロゲーム部員だよ\nミワさんはお隣のオカ研の部長さん\n一応掛け持ちでうちの部にもいるの";
        }
        if (val == 8)
        {
            runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
            takuto.animation.CrossFade("chara_takuto@speak", 0.3f); 
            nametext.text = "[ffff00]タクトくん";
            speaktext.text = "へぇ…そうなのか\n俺は元々幽霊部員みたいなだったしな\n俺のこと知ってるのは部長と\nルナールさんとタロウマルくらいか";
        }
        if (val == 9)
        {
            bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
            takuto.animation.CrossFade("chara_takuto@idel", 0.3f); 
            nametext.text = "[ffff00]サギヤマ部長";
            speaktext.text = "あー…タクト君はうちの部に\nもどってくる気はないんか？";
        }
        if (val == 10)
        {
            bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
            takuto.animation.CrossFade("chara_takuto@speak", 0.3f); 
            nametext.text = "[ffff00]タクトくん";
            speaktext.text = "あの部は嫌いじゃねぇけど\n今はバイトの方が大事だな\n金が欲しいんだよ金が…悪いな";
        }
        if (val == 11)
        {
            takuto.animation.CrossFade("chara_takuto@idel", 0.3f); 
            miwa.animation.CrossFade("chara_miwa@speak", 0.3f);
            nametext.text = "[ffff00]ミワさん";
            speaktext.text = "ふ～ん\nふひ…そういうタイプの人なんですね\nに…苦手…です";
        }
        if (val == 12)
        {
            runaru.animation.CrossFade("chara_runaru@speak", 0.3f); 
            miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
            nametext.text = "[ffff00]ルナール先輩";
            speaktext.text = "とりあえず今回の異変だけど\n特別どこかに閉じ込められてるって\n感じじゃなさそうだね…\n私たち以外人が消えてるけど";
        }
        if (val == 13)
        {
            runaru.animation.CrossFade("chara_runaru@idel", 0.3f); 
            miwa.animation.CrossFade("chara_miwa@action01", 0.3f);
            nametext.text = "[ffff00]ミワさん";
            speaktext.text = "ぬひ…私たちもミコさんが\nガチャで引き当ててくれるまで\n消えてたみたいですけどね";
        }
        if (val == 14)
        {
            bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f); 
            miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
            nametext.text = "[ffff00]サギヤマ部長";
            speaktext.text = "言われてみればそうやな\n女の子たちはよう気づくなー\n流石やで";
        }
        if (val == 15)
        {
            runaru.animation.CrossFade("chara_runaru@speak", 0.3f); 
            bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
            nametext.text = "[ffff00]ルナール先輩";
            speaktext.text = "でね…学校から少し離れたここまで\n来てもらったのも異変の範囲とか\n色々調べたかったからなんだ\n情報交換もしたかったし";
        }
        if (val == 16)
        {
            runaru.animation.CrossFade("chara_runaru@idel", 0.3f); 
            takuto.animation.CrossFade("chara_takuto@speak", 0.3f); 
            nametext.text = "[ffff00]タクトくん";
            speaktext.text = "ルナールさんはちゃんとしてんな\nたまにちょっと残念な時あるけど\nま…今なにが起こってんのかよく\n分からんが俺も手伝うぜ？";
        }
        if (val == 17)
        {
            // efe_wai is switched on here and nothing in this class turns it off before the scene
            // changes.
            efe_wai.SetActive(true);
            bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f); 
            takuto.animation.CrossFade("chara_takuto@idel", 0.3f); 
            nametext.text = "[ffff00]サギヤマ部長";
            speaktext.text = "せやな…１年生の子らに\nいつも活躍してもらってるけど\n俺らも先輩らしくできることは\nしてやりたいもんな";
        }
        if (val == 18)
        {
            // On the narration step the name is cleared and the frame hidden, so only the text box
            // remains.
            nametext.text = string.Empty;
            nameflame.SetActive(false);
            speaktext.text = "先輩として後輩の力になりたい…\nそう心に強く思う２年生たち\n彼らの思いは実を結ぶのだろうか…";
        }
        if (val == 19)
        {
            // Loads by scene name, so Gacya_story must be in the build's scene list.
            Application.LoadLevel("Gacya_story");
        }
    }


    /// <summary>
    /// Toggles the static flag. A 0 becomes 1 and stops the sound; any other value becomes 0 and
    /// restarts it. Other scenes reading StageSaveFlag.soundONOFF see the change.
    /// </summary>
    public virtual void SoundONOFF()
    {
        if (StageSaveFlag.soundONOFF == 0)
        {
            StageSaveFlag.soundONOFF = 1;
            BGMONOFF.mute = true;
            BGMONOFF.Stop();
            BGMBASE.SetActive(false);
            // Sets the icon at once. Update would write the same sprite on the next frame anyway.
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
        // Shows the confirm panel. Select_OK and Select_NO are its two answers.
        lastmessage.SetActive(true);
        // Stores the current money in PlayerPrefs under the key "「金」". Any code reading it back
        // must use exactly the same key string.
        PlayerPrefs.SetInt("「金」", GacyaFlag.money);
        BGMplay(0);
    }

    public virtual void Select_OK()
    {
        // Confirming goes to the same scene that step 19 loads.
        Application.LoadLevel("Gacya_story");
    }

    public virtual void Select_NO()
    {
        // Cancel plays BGM[1], so the BGM table needs at least two clips.
        BGMplay(1);
        lastmessage.SetActive(false);
    }

    /// <summary>
    /// BGM再生
    /// </summary>
    /// <param name="BGMno"></param>
    public virtual void BGMplay(int BGMno)
    {
        // BGMno indexes the table with no range check. Assigning a new clip and calling Play
        // replaces whatever the main source was playing.
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }

    /// <summary>
    /// サブBGM再生
    /// </summary>
    /// <param name="BGMno"></param>
    public virtual void BGM2play(int BGMno)
    {
        // Replaces the clip that Start began on audioSource2 and plays BGM2[BGMno] from the
        // beginning.
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    public virtual void Main()
    {
        // Returns the counter to the narration state so that the next speaknext shows step 1.
        // Text, name frame and icons are left as they are.
        val = 0;
    }
}
