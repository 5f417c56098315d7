/*
 * Plays a scripted ending conversation driven by a tap counter. Start applies the saved sound
 * setting to the second audio source, starts track 0, shows the speech box and writes the opening
 * narration. Each speaknext call raises val by one. Update reads val every frame and, for steps 1
 * to 28, sets that step's line, character animations and pictures. At step 29 it starts END once,
 * which fades out and returns to the stage select scene.
 */
using UnityEngine;
using System.Collections;

public class Click_StageED4 : MonoBehaviour {

	//音
	public AudioClip[] BGM = new AudioClip[6];//BGM参照配列
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];//BGM参照配列2
	public AudioSource audioSource2;
	//サウンドのマスタボリューム設定につかうオブジェクト
	public GameObject BGMBOX;
	//台詞表示用テキストオブジェクト
	public UILabel speaktext;
	public GameObject speak;
//登場キャラ


	public GameObject miko;
	public GameObject taromaru;
	public GameObject runaru;
	public GameObject bucyo;
	public GameObject miwa;
	public GameObject homare;
	public GameObject kaicyo;
	public GameObject sio;
	public GameObject minami;

//カウント変数
	public int val;
	public int val2;

//汎用画像表示
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject maincamera;
	//EDのスナップ
	public GameObject EDpic;

	//フレーム
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;

	public GameObject cicon;

	//テロップ
	public GameObject fadein;
	public GameObject fadein2;
	public TweenAlpha ef2;
	
	void Start () {
//サウンドマスタオプション加味
		if (StageSaveFlag.soundONOFF == 0) {
			BGMBOX.SetActive (true);
			audioSource2.mute = false;
			audioSource2.Play ();

		}
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop ();
			BGMBOX.SetActive (false);
		}

		BGMplay (0);
		speak.SetActive (true);
		// Writes 1 into the static stageEDif field, which keeps its value after this scene
		// unloads.
		StageSaveFlag.stageEDif = 1;
		speaktext.text = "\n　あの妙な異変から数日後\n　休みが明けた１年の教室である";
	}
	public	void stageselect(){Application.LoadLevel("stageselect");}//ステージセレクトに戻る
	/// <summary>
	/// Called per tap. Returns without advancing while more than one finger touches the screen.
	/// Otherwise it moves to the next step, logs val+1 and restarts track 0 from the beginning
	/// through BGMplay.
	/// </summary>
	public void speaknext (){
		if (Input.touchCount > 1) {
			return;
		}
		val += 1;
		print (val+1);
		BGMplay (0);
	}
	
	/// <summary>
	/// The step's text, crossfades and object toggles are reapplied on every frame while val holds
	/// that value. Each check is a separate if on one value, so only one block matches per frame.
	/// Above 30 nothing matches, and the last text and objects stay as they were.
	/// </summary>
	void Update () {
		if (val == 1) {
			minami.animation.CrossFade ("chara_minami@speak",0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「いやぁ大事になるかと思ったすけど\n　無事に皆帰ってこれて\n　ほんと良かったっすよ～」";
		}
		if (val == 2) {
			minami.animation.CrossFade ("chara_minami@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@sit2",0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「まぁ…そうね何事もないのが\n　案外一番いいのかもしれないわね」";
		}
		if (val == 3) {
			taromaru.animation.CrossFade ("chara_taromaru@sit5",0.3f);
			miko.animation.CrossFade ("chara_miko@sit",0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ところでミコちゃん\n　シオさん…だっけ？\n　あの人は大丈夫だったの？」";
		}
		if (val == 4) {
			taromaru.animation.CrossFade ("chara_taromaru@sit",0.3f);
			miko.animation.CrossFade ("chara_miko@sit2",0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ああ…シオは大丈夫だったわよ\n　なによ？アンタああいうのが好きなの？\n　電話番号交換したから教えようか？」";
		}
		if (val == 5) {
			taromaru.animation.CrossFade ("chara_taromaru@sit4",0.3f);
			miko.animation.CrossFade ("chara_miko@sit",0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ちっ…違うよ！\n　でもミコちゃんの友達が\n　無事でよかったよ」";
		}
		if (val == 6) {
			taromaru.animation.CrossFade ("chara_taromaru@sit",0.3f);
			miko.animation.CrossFade ("chara_miko@sit2",0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ふふ…ありがとうタロマル\n　まあこれもミナミのおかげよね」";
		}
		if (val == 7) {
			minami.animation.CrossFade ("chara_minami@speak",0.3f);
			miko.animation.CrossFade ("chara_miko@sit",0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「ミコっちに褒められるなんて\n　嬉しい限りっすよ～\n　これからも励むっす！」";
		}
		if (val == 8) {
			taromaru.animation.CrossFade ("chara_taromaru@sit5",0.3f);
			minami.animation.CrossFade ("chara_minami@idel",0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「うう…\n　僕もミコちゃんの力になりたかったよ」";
		}
		if (val == 9) {
			minami.animation.CrossFade ("chara_minami@speak",0.3f);
			taromaru.animation.CrossFade ("chara_taromaru@sit",0.3f);
			// The item picture appears at step 9 and is hidden at step 11, so it stays visible
			// through step 10.
			itempic.SetActive(true);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「ところであの廃村で卵型の\n　おもちゃを拾ったんすけど…\n　これ…ミコっちのっすか？」";
		}
		if (val == 10) {
			minami.animation.CrossFade ("chara_minami@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@sit2",0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あ…これ…\n　確かに私のよ…裏に名前が…\n　なんか恥ずかしいわね」";
		}
		if (val == 11) {
			minami.animation.CrossFade ("chara_miwa@action01",0.3f);
			miko.animation.CrossFade ("chara_miko@sit",0.3f);
			itempic.SetActive(false);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「たぶんっすけど\n　これほっとくと変な化け物を\n　生む原因になりそうな気がするっす…」";
		}
		if (val == 12) {
			taromaru.animation.CrossFade ("chara_taromaru@sit4",0.3f);
			minami.animation.CrossFade ("chara_minami@idel",0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ええっ！？どういうこと？\n　…っていうかじゃあソレ\n　危ないんじゃないの！？」";
		}
		if (val == 13) {
			minami.animation.CrossFade ("chara_minami@speak",0.3f);
			taromaru.animation.CrossFade ("chara_taromaru@sit",0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「大丈夫っすよ…もう力を感じないす\n　持ち主のミコっちに会えたからか\n　まぁもう変な念は感じないっす」";
		}
		if (val == 14) {
			minami.animation.CrossFade ("chara_minami@idel",0.3f);
			miko.animation.CrossFade ("chara_taromaru@sit2",0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そ…そうなの…？\n　まぁ捨てたくはないのよね\n　一応は親の形見になっちゃった物だし」";
		}
		if (val == 15) {
			taromaru.animation.CrossFade ("chara_taromaru@sit",0.3f);
			miko.animation.CrossFade ("chara_miko@sit2",0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「それはともかくミナミ\n　あの時なんであんな場所に\n　いたのよ？」";
		}
		if (val == 16) {
			minami.animation.CrossFade ("chara_minami@speak",0.3f);
			miko.animation.CrossFade ("chara_miko@sit",0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「いやいやオカ研の合宿で\n　秘境探検に出かけてたんすけど\n　迷子になっちゃったんすよ」";
		}
		if (val == 17) {
			minami.animation.CrossFade ("chara_miko@think",0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「……？」";
		}
		if (val == 18) {
			miko.animation.CrossFade ("chara_miko@sit2",0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「どうしたのよ？\n　急に変な顔して…」";
		}
		if (val == 19) {
			miko.animation.CrossFade ("chara_miko@sit",0.3f);
			minami.animation.CrossFade ("chara_minami@speak",0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「いやぁ～その…っすね\n　なんかすごく嫌な予感がするっす\n　いやぁ…」";
		}
		if (val == 20) {
			minami.animation.CrossFade ("chara_minami@idel",0.3f);
			taromaru.animation.CrossFade ("chara_taromaru@sit5",0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミナミさんの勘は当たるから\n　たぶんそれ割とまずいと思うんだけど」";
		}
		if (val == 21) {
			taromaru.animation.CrossFade ("chara_taromaru@sit",0.3f);
			minami.animation.CrossFade ("chara_minami@speak",0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「いやはや…\n　ちょっと今日は早退しちゃおうかな～\n　なんて思っちゃったりするっす」";
		}
		if (val == 22) {
			minami.animation.CrossFade ("chara_minami@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@sit2",0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「まあ自分の予感というか\n　自分自身を信じていいと思うわよ\n　…私の言えた事じゃないかもだけど」";
		}
		if (val == 23) {
			// Because this block repeats every frame while val is 23, the fade tween is fetched
			// and played again each frame until the next tap.
			ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play (true);
			fadein.SetActive (true);
			speaktext.text = "　…………\n　………\n　……";
		}
		if (val == 24) {
			speaktext.text = "ミナミは教室をバタバタと出て行った\n予知能力もあれはあれで心穏やかじゃ\nなかったりするのかもしれない";
		}
				if (val == 25) {
			speaktext.text = "私があそこで少しだけ手に入れた\nコスプレ能力もそうだけど\n力は本当に使い手次第だと思う";
		}


		if (val == 26) {
			speaktext.text = "そう考えるとなんだかんだで\n私のまわりはいい人ばかりなんだと\n改めて思い知らされることもある\n…変わり者ばっかだけど";
		}
		if (val == 27) {
			speaktext.text = "…それにしてもミナミの\n嫌な予感って何だったのかしら？\n忘れ物でもしたのかしらね";
		}
		if (val == 28) {
			// The ending snapshot is activated here and not hidden again before the scene changes.
			EDpic.SetActive(true);
			speaktext.text = "\n[FFFF00]　ゲームクリア！\n　if ＥＤ「完璧人間なんていない」";
			
		}
		// val jumps to 30 in the same frame so the coroutine starts only once. Later taps push val
		// higher without effect.
		if (val == 29) {StartCoroutine (END()); val = 30;}

	}

		/// <summary>
		/// Hides the speech box and replays the fade tween on fadein. It then shows the second fade
		/// object, waits 3.5 seconds of scaled game time and loads the stage select scene.
		/// </summary>
		public IEnumerator END(){
		speak.SetActive (false);
		ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play (true);
		fadein2.SetActive (true);
		yield return new WaitForSeconds(3.5f);
		Application.LoadLevel("stageselect");
		
	}
	public void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/game_app.htm&text=" + WWW.EscapeURL("if ＥＤ！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}
//BGM_AC演出
	public void BGMplay (int BGMno)
	{
		
		// Replaces the clip and plays from the start. An index outside the BGM array throws an
		// IndexOutOfRangeException.
		audioSource.clip = BGM [BGMno];
		audioSource.Play ();
	}
	public void BGM2play (int BGMno)
	{
		
		// Same as BGMplay but for the second source and the BGM2 array. It does not check the mute
		// setting applied in Start.
		audioSource2.clip = BGM2 [BGMno];
		audioSource2.Play ();
	}
	//ステージ毎の初期化処理
	void Main(){
		// Setting val back to 0 returns the dialogue to the opening narration step.
		val = 0;
		val2 = 0;
	}
}
