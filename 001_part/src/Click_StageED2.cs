/*
 * Plays a scripted ending scene as a dialogue sequence driven by the integer val: a UI call to
 * speaknext advances val by one, and Update checks val every frame to set the speaker text,
 * character animation cross-fades, camera moves and fades for that step. Start sets up the two
 * audio sources from the saved sound setting and shows the opening narration. At step 6 the music
 * on audioSource2 is switched, at step 20 the screen fades, and at step 26 the END coroutine fades
 * out and loads the stage select scene. The camera moves use iTween and the text and fades use
 * NGUI's UILabel and TweenAlpha.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Click_StageED2 : MonoBehaviour
{
	/// <summary>
	/// Clips for audioSource; only index 0 is played here, once in Start and again on every
	/// advance.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];

	public AudioSource audioSource;

	/// <summary>
	/// Clips for audioSource2, the background music; index 1 is switched in at step 6.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];

	public AudioSource audioSource2;
	/// <summary>
	/// Shown or hidden together with the background music, according to the sound setting.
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
	/// Current dialogue step. Update reads it, speaknext increments it, and Update itself jumps 6
	/// to 7 and 26 to 27.
	/// </summary>
	public int val;

	public int val2;

	public UISprite picturesprite_item;

	public UISprite picturesprite_chara;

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
    /// Filled from fadein's TweenAlpha each time a fade starts, not set through the inspector.
    /// </summary>
    public TweenAlpha ef2;

	public virtual void Start()
	{

        // A value of 0 turns background music on and 1 turns it off; any other value leaves the
        // audio source and BGMBOX as they are.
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

		// Plays BGM[0] on audioSource, the same call speaknext makes on every advance.
		BGMplay(0);

		speak.SetActive(true);

        speaktext.text = "\n　ミコとタロウマルが電車に乗ると\n　ゆっくりと電車は走り始めた…";
		
	}
    /// <summary>
    /// Holds no timer. Each frame it reapplies the text, animations and camera move for the current
    /// step, and only a call to speaknext changes which branch runs.
    /// </summary>
    public virtual void Update()
	{
        if (val == 1)
        {
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「うーん…ようわからんが\n　動き出したみたいやな\n　無事に元の世界へ帰れるんやろか」";
        }

        if (val == 2)
        {
            bucyo.animation.CrossFade("chara_taromaru@sit",0.3f);
            miwa.animation.CrossFade("chara_miwa@speak",0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「くふふふふ…そうですね\n　今回も色々と不思議な体験でしたね」";
        }

        if (val == 3)
        {
            bucyo.animation.CrossFade("chara_taromaru@sit5",0.3f);
            miwa.animation.CrossFade("chara_miwa@idel",0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「まぁ…せやな…\n　ほれ危ないから座りぃや」";
        }

        // Only x changes between camera targets (-1.25, -3.6, 0.65), so the camera slides sideways
        // along the row of seated characters over 4 seconds.
        if (val == 4)
        {
            iTween.MoveTo(maincamera, new Vector3(-1.25f, 0.9f, -4.5f), 4f);
            bucyo.animation.CrossFade("chara_taromaru@sit",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「……」";
        }

        if (val == 5)
        {
            taromaru.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミコちゃん…\n　あの…その…えっと…」";
        }

        // Restarts audioSource2 with BGM2[1] and sets val to 7 in the same frame, so the step 7
        // branch just below runs at once and this switch happens a single time. If the sound
        // setting muted the source, it stays silent.
        if (val == 6)
        {
            this.audioSource2.Play();
            BGM2play(1);
            this.val = 7;
        }

        if (val == 7)
        {
            taromaru.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「大丈夫よタロマル\n　まだやっぱり引っかかることは\n　あるけど…うん大丈夫」";
        }
        if (val == 8)
        {
            speaktext.text = "[ffff00]ミコ\n[ffffff]「私たちの目の前でシオは消えた…\n　幽霊なのか何なのかは分からない…\n　できることなら助けたかったけど」";
        }
        if (val == 9)
        {
            runaru.animation.CrossFade("chara_runaru@sit2",0.3f);
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「ミコちゃんの旧友なんだよね\n　結構仲は良さそうに見えたけど…」";
        }

        if (val == 10)
        {
            runaru.animation.CrossFade("chara_runaru@sit",0.3f);
            miko.animation.CrossFade("chara_miko@sit2",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「そうよ…久々に会えたのに…\n　シオに一体何があったのかしら\n　それは知っておきたかった…わね」";
        }

        if (val == 11)
        {
            miko.animation.CrossFade("chara_miko@sit",0.3f);
            runaru.animation.CrossFade("chara_runaru@sit",0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ま…なにはともあれ\n　これで無事帰れるわけですね」";
        }

        if (val == 12)
        {
            iTween.MoveTo(maincamera, new Vector3(-3.6f, 0.9f, -4.5f), 4f);
            homare.animation.CrossFade("chara_homare@speak",0.3f);
            speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「私に化けていた化物も倒し\n　無事に帰れるのも君たちのおかげだな\n　あの彼女のことは残念だったが…」";
        }

        if (val == 13)
        {
            homare.animation.CrossFade("chara_homare@idel",0.3f);
            kaicyo.animation.CrossFade("chara_runaru@sit2",0.3f);
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「異変の原因がミコさんだという\n　可能性もありそうですが…\n　まぁいいでしょう」";
        }
        if (val == 14)
        {
            speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「信じがたいことですが事実\n　あそこには人を喰らう妙な化物がいて\n　それを倒せたのですから」";
        }
        if (val == 15)
        {
            iTween.MoveTo(maincamera, new Vector3(0.65f, 0.9f, -4.5f), 4f);
            bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「あの偽者…というか化け物な\n　アレ一体なんやったんやろなー」";
        }

        if (val == 16)
        {
            bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
            miwa.animation.CrossFade("chara_miko@think",0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「そうですね…人に化け周囲を\n　混乱させ衰弱したところを襲う\n　それはまるで人狼のようですが」";
        }
        if (val == 17)
        {
            miwa.animation.CrossFade("chara_miwa@action01",0.3f);
            speaktext.text = "[ffff00]ミワさん\n[ffffff]「しかしその人狼をも\n　倒してしまうとは…\n　流石はミコさんですね！」";
        }
        if (val == 18)
        {
            iTween.MoveTo(maincamera, new Vector3(-1.25f, 0.9f, -4.5f), 5f);
            miko.animation.CrossFade("chara_miko@think",0.3f);
            speaktext.text = "[ffff00]ミコ\n[ffffff]「シオが助けてくれたからよ…\n　もちろんタロマルや皆も……それに\n　あの人狼ってのなんか様子が…」";
        }
        if (val == 19)
        {
            miko.animation.CrossFade("chara_miko@idel",0.3f);
            taromaru.animation.CrossFade("chara_taromaru@sit2",0.3f);
            speaktext.text = "[ffff00]タロウマル\n[ffffff]「あ！みんな！町の灯りが見えてきたよ！\n　僕たち助かったんだよ！！」";
        }
        // Plays fadein's TweenAlpha forward, then enables the object that carries it.
        if (val == 20)
        {
            this.ef2 = (TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha));
            this.ef2.Play(true);
            fadein.SetActive(true);
            speaktext.text = "　…………\n　………\n　……";
        }
        if (val == 21)
        {
            speaktext.text = "こうして私たちは無事に\n元の世界に帰ることができた…\n気づいたら電車内には乗客も車掌もいて\n街を走る電車に戻っていたのだ";
        }
        if (val == 22)
        {
            speaktext.text = "翌日からはいつもの学園生活\nもちろんあの異変のことを話したり\n色々考えたりすることはあるけど";
        }
        if (val == 23)
        {
            speaktext.text = "私たちの部はゲームをやる毎日だし\nちょいちょい生徒会との衝突もあるけど\n本当にいつもどおりの日常";
        }
        if (val == 24)
        {
            speaktext.text = "もちろんこの日常は\n私を守ってくれたシオのおかげ…\n私は彼女のことを絶対に忘れない";
        }
        if (val == 25)
        {
            EDpic.SetActive(true);
            speaktext.text = "\n[FFFF00]　ゲームクリア！\n　ＥＤ-Ａ-「日常への帰還」";
        }

        // Setting val to 27 right after starting END stops later frames from starting the
        // coroutine again. No branch handles 27.
        if (val == 26)
        {
            StartCoroutine(END());
            val = 27;
        }
	}
	public virtual void stageselect()
	{
		Application.LoadLevel("stageselect");
	}

    /// <summary>
    /// Meant to be wired to a UI click or tap, with one call per dialogue step.
    /// </summary>
    public virtual void speaknext()
    {
        // A tap made with more than one finger is ignored, so a multi-touch does not skip a step.
        if (Input.touchCount > 1)
        {
            return;
        }
        this.val++;
        print(this.val + 1);
        // Each advance restarts BGM[0] on audioSource from the beginning.
        this.BGMplay(0);
    }

    /// <summary>
    /// Hides the dialogue box, starts fadein's alpha tween and enables fadein2, then waits 3.5
    /// seconds so the fade can play before the stage select scene loads.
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
        Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=" + WWW.EscapeURL("ＥＤ-Ａ- コスプレ系脱出ゲーム「れげぶ！続」"));
    }


/// <summary>
/// BGMno must be a valid index into BGM. Swapping the clip and calling Play restarts playback even
/// if a clip is already playing.
/// </summary>
public virtual void BGMplay(int BGMno)
{
    this.audioSource.clip = this.BGM[BGMno];
    this.audioSource.Play();
}
/// <summary>
/// Same as BGMplay but for the background music source and the BGM2 array.
/// </summary>
public virtual void BGM2play(int BGMno)
{
    this.audioSource2.clip = this.BGM2[BGMno];
    this.audioSource2.Play();
}
/// <summary>
/// Resets both counters to zero. Unity does not call a method with this name on its own.
/// </summary>
public virtual void Main()
{
    this.val = 0;
    this.val2 = 0;
}
}
