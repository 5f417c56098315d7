/*
 * Plays a longer scripted ending scene as a dialogue sequence stepped by the integer val:
 * speaknext adds one per tap, and Update applies that step's text, animation cross-fades, camera
 * moves, item picture and fades every frame. Start sets up the two audio sources from the saved
 * sound setting and shows the opening narration. The music changes at step 6, the screen fades at
 * step 30, the item picture is shown and hidden around steps 27 to 34, and at step 37 the END
 * coroutine fades out and loads the stage select scene. Compared with the other ending script, it
 * adds a seventh character object, sio, which drives its own animations.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Click_StageED3 : MonoBehaviour
{
	/// <summary>
	/// Clips for audioSource; only index 0 is used, played in Start and restarted on every advance.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];

	public AudioSource audioSource;

	/// <summary>
	/// Clips for audioSource2, the background music source; index 1 is switched in at step 6.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];

	public AudioSource audioSource2;
	/// <summary>
	/// Enabled or disabled along with the background music, according to StageSaveFlag.soundONOFF.
	/// </summary>
	public GameObject BGMBOX;

	public UILabel speaktext;

	public GameObject speak;

	public GameObject miko;

	public GameObject taromaru;

	public GameObject runaru;

	public GameObject bucyo;

	public GameObject miwa;

	public GameObject homare;

	public GameObject kaicyo;

	/// <summary>
	/// Extra seated character; it cross-fades between its sit and sit2 clips to mark which of the
	/// two is speaking.
	/// </summary>
	public GameObject sio;

	/// <summary>
	/// Dialogue step index. speaknext increments it, and Update forces 6 to 7 and 37 to 38.
	/// </summary>
	public int val;

	public int val2;

	public UISprite picturesprite_item;

	public UISprite picturesprite_chara;

	/// <summary>
	/// Picture shown for steps 27, 31 to 33 and hidden again at steps 28 and 34.
	/// </summary>
	public GameObject itempic;

	public GameObject charapic;

	public GameObject maincamera;

	public GameObject EDpic;

	public GameObject flame01;

	public GameObject flame02;

	public GameObject flame03;

	public GameObject flame04;

	public GameObject cicon;

    public GameObject fadein;

    public GameObject fadein2;

    /// <summary>
    /// Assigned from fadein's TweenAlpha whenever a fade is started.
    /// </summary>
    public TweenAlpha ef2;

	public virtual void Start()
	{

        // Sound setting 0 unmutes and starts audioSource2 and shows BGMBOX. Setting 1 mutes and
        // stops the source and hides BGMBOX. Other values change nothing.
        if (StageSaveFlag.soundONOFF == 0)
        {
            BGMBOX.SetActive(true);
            this.audioSource2.mute = false;
            this.audioSource2.Play();
        }
        if (StageSaveFlag.soundONOFF == 1)
        {
            this.audioSource2.mute = true;
            this.audioSource2.Stop();
            BGMBOX.SetActive(false);
        }

		// Starts BGM[0] on audioSource, the same clip each advance restarts.
		BGMplay(0);

		speak.SetActive(true);
        speaktext.text = "\n　狼の遠吠えと一瞬の暗転…\n　気が付けば彼女らは走る電車内にいた";
		
	}
    /// <summary>
    /// Every frame this reapplies the state for the current step, so the scene stays on a step
    /// until speaknext moves val on. There is no time-based progression.
    /// </summary>
    public virtual void Update()
	{
        if (val == 1)
        {
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「う…うーん…？\n　どうやら電車の中みたいやな\n　夢やったんやろか？」";
        }

        if (val == 2)
        {
            bucyo.animation.CrossFade("chara_taromaru@sit",0.3f);
            miwa.animation.CrossFade("chara_miwa@speak",0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「私はあなたがたと別行動で\n　あそこに迷い込んでますから\n　夢ではないですよ…ふふ」";
        }

        if (val == 3)
        {
            bucyo.animation.CrossFade("chara_taromaru@sit5",0.3f);
            miwa.animation.CrossFade("chara_miwa@idel",0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「まぁ…そうみたいやな…\n　ミコちゃんの方みてみてや」";
        }

        if (val == 4)
        {
            // Camera targets differ only in x: -1.25 frames the central pair, and the move at step
            // 20 to -3.19 frames the council pair. Each move takes 4 seconds.
            iTween.MoveTo(maincamera, new Vector3(-1.25f, 0.9f, -4.5f), 4f);
            bucyo.animation.CrossFade("chara_taromaru@sit",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「……」";
        }

        if (val == 5)
        {
            speaktext.text = "[ffff00]シオ\n[ffffff]「……」";
        }
        // Swaps audioSource2 to BGM2[1] and jumps val to 7 in the same frame, so the swap happens
        // once and step 7's dialogue shows immediately. A muted source stays muted.
        if (val == 6)
        {
            this.audioSource2.Play();
            BGM2play(1);
            this.val = 7;
        }

        if (val == 7)
        {
            taromaru.animation.CrossFade("chara_taromaru@sit2", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「よかった…助かったんだよ僕たち！\n　みんな…みんな無事に揃って\n　あそこを脱出できたんだ！」";
        }
        if (val == 8)
        {
            taromaru.animation.CrossFade("chara_taromaru@sit",0.3f);
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「ど…どうやらそうみたいね\n　ふう…どっと疲れたわ」";
        }
        if (val == 9)
        {
            sio.animation.CrossFade("chara_neo@sit2",0.3f);
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「……ありがてぇ\n　いや…すまねぇミコ…\n　私はまたお前に迷惑を…」";
        }

        if (val == 10)
        {
            sio.animation.CrossFade("chara_neo@sit",0.3f);
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「そういえばシオ\n　アンタなんであんなところに…？\n　それに何か私に負い目でもあるの？」";
        }

        if (val == 11)
        {
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            sio.animation.CrossFade("chara_neo@sit",0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「……」";
        }

        if (val == 12)
        {
            sio.animation.CrossFade("chara_neo@sit2",0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「お前あの村覚えてないか？\n　…お前が転校する前に遊ぼうと\n　私が誘った場所だったんだけど」";
        }

        if (val == 13)
        {
            sio.animation.CrossFade("chara_neo@sit",0.3f);
            miko.animation.CrossFade("chara_miko@sit3",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「！…そういえば\n　その時の場所に似てたわね…\n　あの時は色々あったから忘れてたわ」";
        }

        if (val == 14)
        {
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            sio.animation.CrossFade("chara_neo@sit2",0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「いや仕方ないぜ…\n　お前を励ます為とはいえ\n　お前の親父さんが大変な時に私は…」";
        }

        if (val == 15)
        {
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            sio.animation.CrossFade("chara_neo@sit",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「やっぱそのことだったのね…\n　確かに死に目に会えなかったけど\n　あれは容体が急変してのことだったし」";
        }

        if (val == 16)
        {
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            sio.animation.CrossFade("chara_neo@sit2",0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「でもよ…\n　お前はその後何も言わずに\n　転校しちまうし…私はずっと…」";
        }

        if (val == 17)
        {
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            sio.animation.CrossFade("chara_neo@sit",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「色々と慌しかったからね…\n　ほら…私父子家庭だったし\n　色々と環境がね」";
        }
        if (val == 18)
        {
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            sio.animation.CrossFade("chara_neo@sit",0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「…うう…\n　ずっと…謝りたかったんだ…\n　ごめん…ごめん…」";
        }
        if (val == 19)
        {
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「だからもういいってば…\n　そうだ！シオ…携帯持った？\n　電話番号交換しましょ」";
        }
        if (val == 20)
        {
            iTween.MoveTo(maincamera, new Vector3(-3.19f, 0.9f, -4.5f), 4f);
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            kaicyo.animation.CrossFade("chara_runaru@sit2",0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ホマレ副会長も無事みたいですし\n　色々ありましたが結果的には\n　助けられた形になりましたね」";
        }

        if (val == 21)
        {
            homare.animation.CrossFade("chara_homare@speak",0.3f);
            kaicyo.animation.CrossFade("chara_runaru@sit",0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「そ…そうなのです！\n　彼女らには大きな壁に仲間と\n　協力して立ち向かえる力が…」";
        }

        if (val == 22)
        {
            homare.animation.CrossFade("chara_homare@idel",0.3f);
            kaicyo.animation.CrossFade("chara_runaru@sit2",0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「わかっています…\n　とりあえずは当面は部の存続を\n　認めることにしましょう」";
        }

        if (val == 23)
        {
            runaru.animation.CrossFade("chara_runaru@speak",0.3f);
            kaicyo.animation.CrossFade("chara_runaru@sit",0.3f);
            speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「本当ですか！\n　ありがとうございます！\n　生徒会長！副会長！」";
        }

        // Uses an animation clip named for a different character on the homare object, so that
        // object's Animation must contain a clip with that name.
        if (val == 24)
        {
            homare.animation.CrossFade("chara_miko@tere",0.3f);
            kaicyo.animation.CrossFade("chara_runaru@sit",0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「い…いやぁ…\n　私はなにも…」";
        }

        if (val == 25)
        {
            iTween.MoveTo(maincamera, new Vector3(-1.25f, 0.9f, -4.5f), 4f);
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「あ！そういえばシオ…\n　懐かしいとことはいえ\n　なんであんなところに？」";
        }

        if (val == 26)
        {
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            sio.animation.CrossFade("chara_neo@sit2",0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「あ…ああ…お前に借りたものをさ\n　あそこに忘れておいてきたのを\n　思い出してさ…」";
        }

        // The item picture appears while this line is shown and is hidden again at step 28.
        if (val == 27)
        {
            itempic.SetActive(true);
            speaktext.text = "[ffff00]シオ\n[ffffff]「これを返すのをきっかけに\n　謝りにいこうと思ってたんだよ」";
        }

        if (val == 28)
        {
            itempic.SetActive(false);
            taromaru.animation.CrossFade("chara_taromaru@sit5",0.3f);
            sio.animation.CrossFade("chara_neo@sit",0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「ああっ！\n　これって！」";
        }

        if (val == 29)
        {
            taromaru.animation.CrossFade("chara_taromaru@sit",0.3f);
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「馬鹿ねぇ…\n　こんなものの為に…\n　あんなところに…」";
        }
        // Plays fadein's TweenAlpha forward and activates the object. Update reaches this branch
        // again on each frame while val is 30.
        if (val == 30)
        {
            this.ef2 = (TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha));
            this.ef2.Play(true);
            fadein.SetActive(true);
            speaktext.text = "　…………\n　………\n　……";
        }

        // The item picture returns for the narration after the fade and stays on through step 33.
        if (val == 31)
        {
            itempic.SetActive(true);
            speaktext.text = "シオが私に見せてくれたものは\n一時期流行った卵型の\n小型の携帯ゲーム機だった…";
        }

        if (val == 32)
        {
            speaktext.text = "確かに親に買ってもらったものだけど\n私でさえ今の今まで忘れてた\nそんなものだった…";
        }

        if (val == 33)
        {
            speaktext.text = "でもなんだか嬉しかった…\nこの小さなゲームを介して\n私への色々な思いが伝わってくるみたいで";
        }

        if (val == 34)
        {
            itempic.SetActive(false);
            speaktext.text = "そんな仲間を助けることができた\n自分自信を誇らしくも思った\nまた皆と一緒に過ごせる日常が\nくることを嬉しくも思った";
        }

        if (val == 35)
        {
            speaktext.text = "\nみんな…ありがとう…\nそして私…よくやった！";
        }
        // Shows the end picture and the clear message. The next tap moves to step 37, which leaves
        // the scene.
        if (val == 36)
        {
            EDpic.SetActive(true);
            speaktext.text = "\n[FFFF00]　ゲームクリア！\n　ＴＲＵＥ ＥＤ「皆と一緒に」";
        }

        // Setting val to 38 right after starting END means the coroutine starts only once. No
        // branch matches 38, so Update stops changing anything.
        if (val == 37)
        {
            StartCoroutine(END());
            val = 38;
        }
	}
	public virtual void stageselect()
	{
		Application.LoadLevel("stageselect");
	}

    /// <summary>
    /// Called once per tap or click to advance the dialogue one step.
    /// </summary>
    public virtual void speaknext()
    {
        // Ignores taps made with two or more fingers, so a multi-touch cannot advance the
        // dialogue.
        if (Input.touchCount > 1)
        {
            return;
        }
        this.val++;
        print(this.val + 1);
        // Restarts BGM[0] on audioSource at each step.
        this.BGMplay(0);
    }

    /// <summary>
    /// Hides the dialogue box, plays fadein's alpha tween, enables fadein2 and waits 3.5 seconds so
    /// the fade can finish before loading the stage select scene.
    /// </summary>
    public virtual IEnumerator END()
    {
        speak.SetActive(false);
        this.ef2 = (TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha));
        this.ef2.Play(true);
        fadein2.SetActive(true);
        yield return new WaitForSeconds(3.5f);
        Application.LoadLevel("stageselect");
    }

    public virtual void TWT()
    {
        Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=" + WWW.EscapeURL("ＴＲＵＥ ＥＤ コスプレ系脱出ゲーム「れげぶ！続」"));
    }


/// <summary>
/// BGMno must index an existing BGM entry. Assigning the clip and calling Play restarts playback
/// from the start.
/// </summary>
public virtual void BGMplay(int BGMno)
{
    this.audioSource.clip = this.BGM[BGMno];
    this.audioSource.Play();
}
/// <summary>
/// Same as BGMplay, but for audioSource2 and the BGM2 array.
/// </summary>
public virtual void BGM2play(int BGMno)
{
    this.audioSource2.clip = this.BGM2[BGMno];
    this.audioSource2.Play();
}
/// <summary>
/// Puts both counters back to zero. Unity does not invoke this method by itself.
/// </summary>
public virtual void Main()
{
    this.val = 0;
    this.val2 = 0;
}
}
