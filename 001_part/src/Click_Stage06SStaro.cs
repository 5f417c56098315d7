/*
 * Runs a tap-driven dialogue scene with four characters. Start applies the saved sound flag to the
 * second audio source and BGMBOX, starts track 0 and shows the opening narration. Each call to
 * speaknext raises val by one, and Update reads val every frame to set the speakers' animations
 * and the label for steps 1 to 17. At step 18 it loads stageselect. TWT builds a share link from
 * an escaped message, and BGM2play changes the second source's clip.
 */
using UnityEngine;

[System.Serializable]
public class Click_Stage06SStaro : MonoBehaviour 
{
	/// <summary>
	/// Indices 0 to 5 are valid for BGMplay; others throw an index exception.
	/// </summary>
	public AudioClip[] BGM= new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Indices 0 to 2 are valid for BGM2play.
	/// </summary>
	public AudioClip[] BGM2= new AudioClip[3];
	public AudioSource audioSource2;

	public GameObject BGMBOX;

	public UILabel speaktext;
	public GameObject speak;


		public GameObject taromaru;
		public GameObject kaicyo;
		public GameObject homare;
		public GameObject miwa;




	/// <summary>
	/// Written by speaknext and Main and read every frame by Update; the value 0 has no case there,
	/// so the label keeps whatever text was set before.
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

		// A value of 0 turns the second source and BGMBOX on, and 1 turns them off; other values
		// change neither.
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

		// Played unconditionally, independent of the sound flag above.
		BGMplay(0);

		speak.SetActive(true);
		speaktext.text = "\n　駅舎の入り口で倒れていた\n　女性が目を覚ましたようだ…";

	}

	void Update () 
	{




		//-----------------------------------メイン
		if(val==1)
		{
			// Because Update repeats every frame, this animation and text are reapplied until the
			// next tap changes val.
			miwa.animation.CrossFade("chara_miwa@speak", 0.3f);


			speaktext.text = "[ffff00]？？？\n[ffffff]「うう…助かりました\n　しかしここはどこなんでしょう？」";
		}
			
			
		
		if(val==2)
		{
			miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
			kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);


			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ここがどこなのか…それは\n　私達にもわかりませんが…あなたは？\n　その制服はうちの２年生でしょうか？」";
		}
		
		if(val==3)
		{
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);

			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミワさん？ミワさん…だよね\n　生徒会長…この人は学校でオカ研の\n　部長をしているミワさんです」";
		}		
			
		if(val==4)
		{
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miwa.animation.CrossFade("chara_miwa@speak", 0.3f);

			speaktext.text = "[ffff00]ミワさん\n[ffffff]「おやタロウマル君じゃないですか\n　これは奇遇ですねぇ…\n　それにそちらは生徒会の方々…？」";
		}			
			
		if(val==5)
		{
			miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
			kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);

			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ふむ…オカルト研究会の方でしたか\n　あなた達の活動も虫が好かないですが\n　こういう時役に立つのではないですか」";
		}			
			
		if(val==6)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			miwa.animation.CrossFade("chara_miwa@speak", 0.3f);

			speaktext.text = "[ffff00]ミワさん\n[ffffff]「ふむふむ…ワケのわからない状況\n　タロウマル君のその姿…\n　そしてオカ研の出番…ということは」";
		}		

		if(val==7)
		{
			// Only miwa changes at this step; kaicyo and taromaru keep the idle animations set
			// earlier.
			miwa.animation.CrossFade("chara_miwa@action01", 0.3f);

			speaktext.text = "[ffff00]ミワさん\n[ffffff]「これは異変ですね！」";
		}	

		if(val==8)
		{
			homare.animation.CrossFade("chara_homare@speak", 0.3f);
			miwa.animation.CrossFade("chara_miwa@idel", 0.3f);

			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「まあそういうことだ\n　そして今我々はこの異変からの\n　脱出方法を探しているのだ」";
		}			
			
		if(val==9)
		{
			miwa.animation.CrossFade("chara_miwa@speak", 0.3f);
			homare.animation.CrossFade("chara_homare@idel", 0.3f);

			speaktext.text = "[ffff00]ミワさん\n[ffffff]「おそらくは謎を解きつつも\n　最終的に何か大きな謎を一つ解くのが\n　解放の手段ではないでしょうか？」";
		}			
			
		if(val==10)
		{
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			miwa.animation.CrossFade("chara_miwa@idel", 0.3f);

			speaktext.text = "[ffff00]タロウマル\n[ffffff]「そういえば以前学校で起こった\n　異変の時もそんな感じだったよね\n　確かその最後の謎は…」";
		}			
			
		if(val==11)
		{
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miwa.animation.CrossFade("chara_miwa@speak", 0.3f);

			speaktext.text = "[ffff00]ミワさん\n[ffffff]「何者かから指令のような形で\n　手紙で伝えられてきた…と\n　ミコさんは言っていましたね」";
		}			
			
		if(val==12)
		{
			homare.animation.CrossFade("chara_homare@speak", 0.3f);
			miwa.animation.CrossFade("chara_miwa@idel", 0.3f);

			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「よ…よし！\n　ではさっそくその指令が来ていないか\n　探そうではないか！」";
		}			
			
		if(val==13)
		{
			homare.animation.CrossFade("chara_homare@idel", 0.3f);
			miwa.animation.CrossFade("chara_miwa@speak", 0.3f);

			speaktext.text = "[ffff00]ミワさん\n[ffffff]「まあ謎を解いていれば\n　いずれは遭遇するとは思いますが」";
		}			
			
		if(val==14)
		{
			miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
			kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);

			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「やれやれ…結局のところ\n　やることに変わりはないのですね\n　まあいいでしょう」";
		}			

		
		// Without braces the if covers only the text line, so no animation changes here and kaicyo
		// keeps the speak animation from step 14.
		if(val==15)
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「レトロゲーム部にオカルト研究会…\n　春の忙しい時期だったとはいえ\n　こんな部に承認印を押してしまうとは」";		
			

		if(val==16)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);

			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ま…まぁまぁ…\n　じゃあさっそく次に行こうよ！\n　ミワさんよろしくね！」";
		}			
			
		if(val==17)
		{
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

			// taromaru is the only character reset to idle at this step.
			speaktext.text = "　奇妙な偶然で顔なじみに\n　再会したタロウマル達…\n　はたして彼らは無事脱出の鍵を\n　見つけることができるであろうか…";
		}					

		if(val==18)
		{
			// A tap past step 17 brings val to 18, and the scene change is requested on each frame
			// while val stays there.
			Application.LoadLevel("stageselect");
		}
		//------------------------------------------------------------

	}

	public void stageselect () 
	{

		Application.LoadLevel("stageselect");
		
	}



	public void speaknext () 
	{
		// A mouse click reports 0 touches and a single finger reports 1, so both advance; a
		// multi-finger tap does not, yet it still restarts the music below.
		if(Input.touchCount <= 1)
		{
			val=val+1;
			// Prints one more than the new val, so after val goes from 4 to 5 the log shows 6.
			print(val+1);
		}
		// Restarts track 0 from its start on every call.
		BGMplay(0);
	}


	public void TWT()
	{
		string subject = "ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」";
		// The escaped subject is appended as the text parameter so its spaces and Japanese
		// characters survive in the query string.
		string url ="http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL(subject);

		Application.OpenURL(url);
	}



	public void BGMplay (int BGMno)
	{
		// An index outside 0 to 5 throws before any playback change.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void BGM2play (int BGMno)
	{
		// The clip change still applies while the source is muted, but nothing is heard until mute
		// is cleared.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	public void Main ()
	{
		// Resets the dialogue step only; animations and the label text stay as they were.
		val = 0;
	}
}
