/*
 * Runs a tap-driven dialogue scene in which Start sets the audio from the saved sound flag and
 * shows the opening narration. The speaknext callback raises the shared counter val, and Update
 * polls val every frame to choose that step's character animations and label text. Steps 1 to 17
 * are dialogue, step 18 loads the stageselect scene, and values above 18 match no case. BGMplay
 * and BGM2play swap clips on the two audio sources, and TWT opens a share page.
 */
using UnityEngine;

[System.Serializable]
public class Click_Stage06SS : MonoBehaviour 
{
	/// <summary>
	/// Six slots, so BGMplay accepts indices 0 to 5; any other index throws when the array is read.
	/// </summary>
	public AudioClip[] BGM= new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Three slots, so BGM2play accepts indices 0 to 2.
	/// </summary>
	public AudioClip[] BGM2= new AudioClip[3];
	public AudioSource audioSource2;

	public GameObject BGMBOX;


	public UILabel speaktext;
	public GameObject speak;


		public GameObject miko;
		public GameObject runaru;

		public GameObject neo;





	/// <summary>
	/// Step counter shared by speaknext, which raises it, and Update, which reads it; at 0 the
	/// label keeps the narration set in Start because Update has no case for 0.
	/// </summary>
	public int val;



	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;


	public GameObject itempic;
	public GameObject charapic;

	public GameObject fadein;
	public TweenAlpha ef2;

	
	void Start () 
	{

		// A flag of 0 unmutes and plays audioSource2 and shows BGMBOX, while 1 mutes, stops and
		// hides them; any other value leaves both as the scene has them.
		if(StageSaveFlag.soundONOFF == 0)
		{
			
			this.BGMBOX.SetActive(true);

			audioSource2.mute = false;
			audioSource2.Play();
			
		}
		
		if(StageSaveFlag.soundONOFF == 1)
		{
			
			audioSource2.mute = true;
			audioSource2.Stop();
			
			this.BGMBOX.SetActive(false);
		}

		// audioSource is started whatever soundONOFF holds; only audioSource2 and BGMBOX follow
		// the flag.
		BGMplay(0);

		speak.SetActive(true);
		speaktext.text = "\n　駄菓子屋の奥の部屋で\n　ミコは気絶していた人と出会った";

	}

	void Update () 
	{




		//-----------------------------------メイン
		if(val==1)
		{
			// Update runs every frame, so each step's CrossFade and text assignment repeat until
			// val changes; each step sets only the characters whose animation changes, and the
			// others keep the animation from an earlier step.
			neo.animation.CrossFade("chara_neo@speak", 0.3f);


			speaktext.text = "[ffff00]？？？\n[ffffff]「こんなところに人が来るなんてな\n　もう脱出を諦めてたのに…」";
		}
			
			
		
		if(val==2)
		{
			neo.animation.CrossFade("chara_neo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);


			speaktext.text = "[ffff00]ミコ\n[ffffff]「えっと…アンタ大丈夫？\n　無理しないでいいわよ」";
		}
		
		if(val==3)
		{
			neo.animation.CrossFade("chara_taromaru@action01", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);

			speaktext.text = "[ffff00]？？？\n[ffffff]「！！\n　ミコ！？お前ミコじゃねぇか！\n　ひ…久しぶりだなァ…」";
		}			
			
		if(val==4)
		{
			neo.animation.CrossFade("chara_neo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);

			speaktext.text = "[ffff00]ミコ\n[ffffff]「…え？　あっ！もしかしてシオ？\n　もっと健康的だったはずだけど\n　少しやつれてる感じがするわよ」";
		}			
			
		if(val==5)
		{
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			runaru.animation.CrossFade("chara_runaru@speak", 0.3f);

			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「ミコちゃん知り合い？\n　うちの生徒じゃなさそうだけど…」";
		}			
			
		if(val==6)
		{
			runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);

			speaktext.text = "[ffff00]ミコ\n[ffffff]「えっと…こっちはシオ…\n　私が今のルナールさん達の学校に\n　転校する前の学校の同級生」";
		}			
			
		if(val==7)
		{
			neo.animation.CrossFade("chara_neo@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);

			speaktext.text = "[ffff00]シオ\n[ffffff]「どうもルナールさん？\n　しかし美人さんだなぁ…ハーフか？」";
		}			
			
		if(val==8)
		{
			neo.animation.CrossFade("chara_neo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);

			speaktext.text = "[ffff00]ミコ\n[ffffff]「そんなことよりシオ！\n　アンタどうしてこんな所に！？」";
		}			
			
		if(val==9)
		{
			neo.animation.CrossFade("chara_neo@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);

			speaktext.text = "[ffff00]シオ\n[ffffff]「あ…ああ？そうだな…迷った…としか\n　帰ろうと頑張ってはみたんだけど\n　どうにもダメみたいでなー」";
		}		

		if(val==10)
		{
			// Only neo is changed at this step, so miko stays idle from step 9.
			neo.animation.CrossFade("chara_miko@down01", 0.3f);

			speaktext.text = "[ffff00]シオ\n[ffffff]「正直なトコもうダメだと思ってたんだ\n　そこにお前も来たって訳だな\n　なんっつーか…かわいそうに…」";
		}	

		if(val==11)
		{
			neo.animation.CrossFade("chara_neo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);

			speaktext.text = "[ffff00]ミコ\n[ffffff]「かわいそうって何よ…\n　諦めるなんてアンタらしくもない\n　一緒に脱出するわよ！」";
		}			
			
		if(val==12)
		{
			neo.animation.CrossFade("chara_neo@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);

			speaktext.text = "[ffff00]シオ\n[ffffff]「お…そうだな…よっしゃ！\n　んじゃもうひと頑張りしてみるか！」";
		}			
			
		if(val==13)
		{
			neo.animation.CrossFade("chara_neo@idel", 0.3f);
			runaru.animation.CrossFade("chara_runaru@speak", 0.3f);

			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「ふふ…二人とも仲いいんだね\n　それだけミコちゃんが気を許してるなら\n　信頼しても大丈夫そうだね」";
		}			
			
		if(val==14)
		{
			neo.animation.CrossFade("chara_neo@speak", 0.3f);
			runaru.animation.CrossFade("chara_runaru@idel", 0.3f);

			speaktext.text = "[ffff00]シオ\n[ffffff]「へへ…よろしくルナールさん\n　しかしミコ…\n　もうあのこと気にしてないのか？」";
		}			
			
		if(val==15)
		{
			neo.animation.CrossFade("chara_neo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);

			speaktext.text = "[ffff00]ミコ\n[ffffff]「あのことって何よ？」";
		}			
			
		if(val==16)
		{
			neo.animation.CrossFade("chara_neo@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);

			speaktext.text = "[ffff00]シオ\n[ffffff]「あっ！いやなんでもない…\n　覚えてないならそれでいいんだ\n　行こうぜ！」";
		}		

		if(val==17)
		{
			neo.animation.CrossFade("chara_neo@idel", 0.3f);

			speaktext.text = "　かつての親友と再会したミコ\n　先に迷い人となっていた\n　新たな仲間シオを仲間に加え\n　ここからの脱出を意気込むのだった";
		}					

		if(val==18)
		{
			// Reached on the tap after step 17; the load is requested each frame while val stays
			// at 18.
			Application.LoadLevel("stageselect");
		}
		//------------------------------------------------------------

	}

	/// <summary>
	/// Loads the stage select scene directly, without stepping through the remaining dialogue.
	/// </summary>
	public void stageselect () 
	{

		Application.LoadLevel("stageselect");
		
	}



	public void speaknext () 
	{
		// touchCount is 0 for a mouse click and 1 for a single touch, so only taps with two or
		// more fingers are ignored; those still reach BGMplay below.
		if(Input.touchCount <= 1)
		{
			val=val+1;
			// Logs the value after the next tap; when val becomes 3, this prints 4.
			print(val+1);
		}
		// Reassigning the clip and calling Play restarts track 0 from its beginning on every call,
		// whether or not val advanced.
		BGMplay(0);
	}


	public void TWT()
	{
		string subject = "ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」";
		// EscapeURL percent-encodes the Japanese subject so it fits in the text query parameter.
		string url ="http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL(subject);

		Application.OpenURL(url);
	}



	public void BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void BGM2play (int BGMno)
	{
		// When the flag is 1, audioSource2 stays muted, so a clip started here plays silently.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	public void Main ()
	{
		// Only the counter is reset; the label keeps the last line shown until a later tap moves
		// val to 1.
		val = 0;
	}
}
