/*
 * Drives a tap-by-tap scripted conversation. Each call to speaknext advances the step counter val,
 * and a chain of checks on its value sets the speaker name, the text, the character animation
 * cross-fades, the effect objects and the active camera for that step. Start shows the opening
 * narration before any tap and applies the stored sound flag to the second audio source. Update
 * copies the sound flag to the icon and the current money to its label every frame. Shutdown,
 * Select_OK and Select_NO run a quit confirmation that saves money first, and all audio goes
 * through BGMplay and BGM2play.
 */
using UnityEngine;

[System.Serializable]
public class Gacya_story_13 : MonoBehaviour {

	/// <summary>
	/// Clips for audioSource, looked up by index in BGMplay; any index passed must be below the
	/// array length set in the Inspector, or the lookup throws.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, looked up by BGM2play; the dialogue uses indices 1 and 2.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public GameObject lastmessage;
	public UISprite BGMicon_onoff;
	/// <summary>
	/// Source that SoundONOFF mutes and stops, or unmutes and replays. Start applies the same flag
	/// to audioSource2 and BGMBOX instead, so sound toggling depends on how these references are
	/// assigned.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public UILabel Moneytext;
	public GameObject nameflame;
	public UILabel nametext;
	public UILabel speaktext;
	public GameObject speak;

	public GameObject camera01;
	public GameObject camera02;
	public GameObject camera03;

	public GameObject kasumi;
	public GameObject runaru;
	public GameObject miko;
	public GameObject miwa;
	public GameObject minami;
	public GameObject sio;

	public GameObject efe_ase;
	public GameObject efe_bikkuri;
	public GameObject efe_hatena;
	public GameObject efe_waiwai;
	public GameObject efe_ira;
	public GameObject efe_love;


	/// <summary>
	/// Dialogue step counter. 0 is the opening narration set in Start; speaknext increments before
	/// matching, so the first tap shows step 1 and step 46 leaves the scene.
	/// </summary>
	public int val;
	
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	

	public  GameObject itempic;
	public  GameObject charapic;
	public  GameObject fadein;
	public TweenAlpha ef2;

	/// <summary>
	/// Sound flag 0 means on and 1 means off, as SoundONOFF shows. Any other value skips both
	/// branches and leaves BGMBOX and audioSource2 as they were set in the scene.
	/// </summary>
	public virtual void Start () {
		if(StageSaveFlag.soundONOFF == 0){
		this.BGMBOX.SetActive(true); 
		audioSource2.mute = false;
		audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF == 1){
		audioSource2.mute = true;
		audioSource2.Stop();
		this.BGMBOX.SetActive(false); 
		}
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "平和な日常のとある日の放課後\nとある教室には今回の異変に\n巻き込まれた生徒が集められていた\n……なぜか女子だけ";
	}

	/// <summary>
	/// Polled every frame rather than on change, so the icon and money label follow the static
	/// values whenever they are altered.
	/// </summary>
	public virtual void Update () {
		if(StageSaveFlag.soundONOFF == 0)
		BGMicon_onoff.spriteName = "icon_sound";
		if(StageSaveFlag.soundONOFF == 1)
		BGMicon_onoff.spriteName = "icon_sound-";

		Moneytext.text = GacyaFlag.money.ToString();
	}

	/// <summary>
	/// A step changes only the objects it names. Effects and cameras stay as they are until a later
	/// step turns them off, so adding or removing a step means checking which objects its
	/// neighbours expect to be active. For example, efe_love goes on at step 13 and off at step 15.
	/// </summary>
	public virtual void speaknext () {
		// Multi-finger touches are ignored so a two-finger press does not advance the story; with
		// touchCount 0, as with a mouse click on the UI, the step still advances.
		if(Input.touchCount > 1){
				return ;
		}
		val ++;
		print (val+1);
		// Restarts BGM element 0 on audioSource on every tap, before any step-specific audio; step
		// 14 replaces that clip with another one right away.
		BGMplay (0);

		// These checks are separate ifs rather than else-ifs, but val holds one value per call, so
		// at most one block runs, and none runs for values above 46.
		if(val == 1){
			nameflame.SetActive(true);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "はいは～い\n皆さん集まってくれたみたいですねぇ\n今回はお疲れさま";
		}

		if(val == 2){
			miko.animation.CrossFade("chara_miko@sit2", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);

			nametext.text = "[ffff00]ミコ";
			speaktext.text = "え～っと…誰だっけ？アンタ\nいや…なんとなく先輩なんだろうけど\n胸飾りの色が赤色だし…\n１年でも２年の色でもないわよね？";
		}
		if(val == 3){
			miko.animation.CrossFade("chara_miko@sit", 0.3f);
			sio.animation.CrossFade("chara_neo@sit2", 0.3f);
			nametext.text = "[ffff00]シオ";
			efe_ase.SetActive(true);
			speaktext.text = "つーかいいのかよ\n私アレだぜ？\nヨソの学校の生徒だぜ？";
		}
		if(val == 4){
			sio.animation.CrossFade("chara_neo@sit", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);

			nametext.text = "[ffff00]カスミ嬢";
			efe_ase.SetActive(false);
			speaktext.text = "気にしない気にしない\nあ…私は生徒会書記の養老カスミね\nちなみにあなた達のことは事前調査で\n知ってるから大丈夫よ";
		}
		if(val == 5){
			miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "生徒会の情報網…恐るべし…\n生徒会と言えばどうにも\n私たちの敵対関係という感じですけど\nそれがいったい何の用で…？";

		}
		if(val == 6){
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			minami.animation.CrossFade("chara_taromaru@sit2", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "そうっすよ！\nそれに女子しかいないっす\nこれじゃまるで女子会っすよ～";
		}

		if(val == 7){
			minami.animation.CrossFade("chara_taromaru@sit", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "そうそうその通りよ\n今後のこともありますし\n女子会で親交を深めようかと…ね";

		}
		if(val == 8){
			miko.animation.CrossFade("chara_miko@sit2", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "随分マイペースな先輩ね…\n生徒会長いないけど？\nいいの？あんたの親玉でしょ？";

		}
		if(val == 9){
			miko.animation.CrossFade("chara_miko@sit", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "生徒会長さんは呼んだら\n呼んだでめんどくさそうでしょ？\nだから今回は内緒ということで";

		}
		if(val == 10){
			minami.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "うわ～…敵か味方かわからない\n対応に困るタイプの\nポジションの人だったっすか";

		}

		if(val == 11){
			runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
			minami.animation.CrossFade("chara_taromaru@sit", 0.3f);

			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "でも…ま…こういうのはいいかもね\n争わずに済むのならそれがいいし\nなにより私も皆のこともっと知る\n機会が欲しかったしね";

		}
		if(val == 12){
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@sit2", 0.3f);

			nametext.text = "[ffff00]ミコ";
			speaktext.text = "ルナール先輩がそういうなら\nまあいいか…\nで？何から話そうかしらねー？";

		}
		if(val == 13){
			miko.animation.CrossFade("chara_miko@sit", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			efe_love.SetActive(true);
			speaktext.text = "うふふ…ミコさん\nそこはやっぱり女の子だけだもん\n好きな人の話をしましょうよ";

		}

		if(val == 14){
			// Changes both sources at once. audioSource2 keeps the mute setting Start gave it,
			// because Play does not unmute, so with sound off this clip plays silently.
			BGMplay(7);
			BGM2play(1);
			kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@sit3", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit4", 0.3f);
			minami.animation.CrossFade("chara_taromaru@sit2", 0.3f);
			runaru.animation.CrossFade("chara_miko@sit3", 0.3f);
			sio.animation.CrossFade("chara_miko@sit3", 0.3f);

			nametext.text = "[ffff00]一同";
			speaktext.text = "\nええええええええッーーー！！";

		}
		if(val == 15){
			BGM2play(2);
			efe_love.SetActive(false);
			efe_ase.SetActive(true);
			miko.animation.CrossFade("chara_miko@sit", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			minami.animation.CrossFade("chara_taromaru@sit", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			sio.animation.CrossFade("chara_neo@sit2", 0.3f);

			nametext.text = "[ffff00]シオ";
			speaktext.text = "おいおい…勘弁してくれよなー\nわ…私そういうの苦手なんだよ\nてか学校違うからアレだし";

		}
		if(val == 16){
			efe_ase.SetActive(false);
			efe_waiwai.SetActive(true);
			minami.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			sio.animation.CrossFade("chara_neo@sit", 0.3f);

			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "清楚系ビッチな臭いを感じるっす…\n本当に生徒会の人なんすかね？\nあっ！でもあたしはそれ賛成！\nなんか面白そうっすー";
		}
		if(val == 17){
			efe_waiwai.SetActive(false);
			minami.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit3", 0.3f);

			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "ミ…ミナミさん…\nなんということを…\nそ…その流れは良くないですよ…\nひぎぎ…";

		}
		if(val == 18){
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);

			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "もう…仕方ないわねぇ\nじゃあ私から言うわよ\n私が好きな人はね…";

		}

		if(val == 19){
			nametext.text = "[ffff00]一同";
			speaktext.text = "\n・・・ゴクリ";
		}
		if(val == 20){
			efe_love.SetActive(true);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "やっぱり副会長のホマレ君かしら\nタロウマル君もいい子で可愛いわよね\n問題児のタクト君も捨てがたいし\nああ…困っちゃう";
		}
		if(val == 21){
			efe_ase.SetActive(true);
			kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
			sio.animation.CrossFade("chara_neo@sit2", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "うわぁ…こいつぁひでぇ\nでも目がマジだぜ…\n清楚系ビッチってのは\nあながち間違いじゃねぇのかもな";
		}
		if(val == 22){
			efe_love.SetActive(false);
			efe_ase.SetActive(false);
			efe_hatena.SetActive(true);
			sio.animation.CrossFade("chara_neo@sit", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "あ…あの…\n身近な男性の名前が一通り出る中\nサギヤマ部長さんの名前が出ないのは\nな…なんでなんでしょう…ふひひ…";
		}
		if(val == 23){
			efe_hatena.SetActive(false);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "ああ…そういえばいたわね\nあの子ちょっと地味なのよねぇ…\nいい人なのは確かなんだろうけど";
		}
		if(val == 24){
			efe_waiwai.SetActive(true);
			minami.animation.CrossFade("chara_taromaru@sit2", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "あはは…やっぱミワ先輩は\nサギヤマ先輩のことが\n気になってたりするんすねー";
		}
		if(val == 25){
			efe_waiwai.SetActive(false);
			minami.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit3", 0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "ミ…ミ…ミナミさんッ！！\nそんなのあるわけないじゃないですか\nふひひひ…ひひっ…ぐふっ……";
		}
		if(val == 26){
			runaru.animation.CrossFade("chara_bucyo@sit", 0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "（…な…なんてわかりやすい…\n\u3000というかウブな子が多い気がする）";
		}
		if(val == 27){
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "あらあら…うふふ\nじゃあそういうアナタ…\nミナミさんはどうなのかしら？";
		}
		if(val == 28){
			// camera02 replaces camera01 for steps 28 to 33; step 34 switches them back.
			camera01.SetActive(false);
			camera02.SetActive(true);
			minami.animation.CrossFade("chara_taromaru@sit2", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "え？あたしっすか？\nあたしは断然ミコっちが好きっす！";
		}
		if(val == 29){
			minami.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@sit3", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "ちょ…！ミナミ！\nあんたまた変なこと\n言ってるんじゃないわよッ！！";
		}
		if(val == 30){
			minami.animation.CrossFade("chara_taromaru@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@sit", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "あ！あはははは！冗談っすよ冗談！\nでも別に変なことじゃないっすのに…\nじゃあタロちゃんで";
		}
		if(val == 31){
			minami.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@sit2", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "じゃあって何よー\nそれにタロマルぅ？\nダ…ダメよ！あんなヘタレ…";
		}
		if(val == 32){
			sio.animation.CrossFade("chara_neo@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@sit", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "まあそりゃアイツは\nお前のもんだもんな？ミコ？";
		}
		if(val == 33){
			efe_ira.SetActive(true);
			sio.animation.CrossFade("chara_neo@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@sit3", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "ゴルァ！！！\nシオ！あんた何言ってんのよ！\nだ…誰があんなやつ…\n…まぁ…嫌いってワケじゃないけど…";
		}
		if(val == 34){
			efe_ira.SetActive(false);
			camera01.SetActive(true);
			camera02.SetActive(false);
			runaru.animation.CrossFade("chara_bucyo@sit", 0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "（…あ…相変わらず\n\u3000わかりやすい…可愛いなぁ…）";
		}
		if(val == 35){
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@sit2", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "そ！そうだ！\nルナール先輩はどうです？\n誰か…その…好きな人いるんですか？";
		}
		if(val == 36){
			miko.animation.CrossFade("chara_miko@sit", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "ん？私…？\nう～ん…とね";
		}
		if(val == 37){
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "皆好きかな…\n本当の本当に愛しいよ\n大好きだよ";
		}

		if(val == 38){
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@sit2", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "うわぁ…なんかズルい！\nいや本心っぽいけど\nだから尚更ズルい！！";
		}
		if(val == 39){
			sio.animation.CrossFade("chara_neo@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@sit", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "ルナール姐さんは\n二次元が好きすぎるだけだろ…";
		}
		
		if(val == 40){
			efe_bikkuri.SetActive(true);
			runaru.animation.CrossFade("chara_miko@sit3", 0.3f);
			sio.animation.CrossFade("chara_neo@sit", 0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "ひ…ひどいッ！！\n否定できないけど…";
		}
		if(val == 41){
			efe_bikkuri.SetActive(false);
			efe_love.SetActive(true);
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "あらあら…うふふ\nいいわねぇ…こういうの\n生徒会ではなかなか\n味わえなかったからね";
		}
		if(val == 42){
			kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "さあさあどんどんお話しましょ\nこれからも縁がありそうでしょうから\n…ね？";
		}
		if(val == 43){
			// Final camera swap. camera01 is turned off here and not turned on again, so steps 43
			// to 45 are seen only through camera03.
			camera03.SetActive(true);
			camera01.SetActive(false);
			// Clearing the name and hiding its frame shows the closing lines as narration, like
			// the opening text set in Start.
			nametext.text = string.Empty;
			nameflame.SetActive(false);
			speaktext.text = "こうして騒がしくも\n女子会は更に続いていく…";
			// iTween moves camera03 to this fixed position over 20 seconds. The tween keeps
			// running while the player taps through the last lines, until step 46 loads another
			// scene.
			iTween.MoveTo(camera03, new Vector3(4.01f, 0.5f, -1.12f),20);
		}
		if(val == 44){
			speaktext.text = "色んな人や出来事に触れて\n色んな感情を抱く…それは\nとても素晴らしいことなのだろう";
		}
		if(val == 45){
			speaktext.text = "……\nそれにしても女の子パワーは凄い…";
		}
		if(val == 46){
			// Loading the story menu scene ends this scene; no step after 46 is defined.
			Application.LoadLevel("Gacya_story");
		}
	}

	/// <summary>
	/// Flips the static flag, which outlives this scene, so later scenes read the same setting. For
	/// example, with flag 0 the source is muted and stopped, BGMBASE is hidden and the flag becomes
	/// 1. The icon is set here so it changes at once, though Update would set it on the next frame
	/// anyway.
	/// </summary>
	public virtual void SoundONOFF () {
		if(StageSaveFlag.soundONOFF == 0){
		StageSaveFlag.soundONOFF = 1;
		
		BGMONOFF.mute = true;
		BGMONOFF.Stop();
		
		BGMBASE.SetActive(false); 
		
		BGMicon_onoff.spriteName = "icon_sound-";
		
		print ("off");
		}
		else{
		BGMBASE.SetActive(true); 
		
		StageSaveFlag.soundONOFF = 0;
		
		BGMONOFF.mute = false;
		BGMONOFF.Play();
		
		BGMicon_onoff.spriteName = "icon_sound";
		
		print ("on");
		}
	}

	/// <summary>
	/// Opens the quit confirmation and writes the money before the player answers, so the save is
	/// already done even if NO is chosen. It then replays BGM element 0.
	/// </summary>
	public virtual void Shutdown (){
		lastmessage.SetActive(true);
		// PlayerPrefs holds the value in memory; Unity writes it to disk when PlayerPrefs.Save is
		// called or the application quits.
		PlayerPrefs.SetInt ("「金」", GacyaFlag.money);
		BGMplay(0);
	}
	
	/// <summary>
	/// Leaves for the story menu with no further save, relying on the write Shutdown already made.
	/// </summary>
	public virtual void Select_OK (){
		Application.LoadLevel("Gacya_story");
	}
	
	public virtual void Select_NO (){
		// Plays BGM element 1 and hides the dialog, returning to the conversation with val
		// unchanged, so the next tap continues from the same step.
		BGMplay(1);
		lastmessage.SetActive(false);
	}

	/// <summary>
	/// Replaces whatever clip audioSource was playing and restarts it from the beginning. Nothing
	/// is queued, so two calls in one step, as at step 14, leave only the second clip playing.
	/// </summary>
	public virtual void BGMplay (int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Same pattern for audioSource2. Mute is not touched here, so the clip follows the mute state
	/// Start set.
	/// </summary>
	public virtual void BGM2play (int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	/// <summary>
	/// Resets the step counter so the next speaknext call shows step 1 again; the current text,
	/// effects and cameras are left as they are until that step runs.
	/// </summary>
	public virtual void Main () {
		val = 0;
	}
}
