/*
 * Runs one timed dodge-and-attack round inside Unity: G_Start spawns thirty enemies at random
 * intervals across three lanes, while MOVE_L, MOVE_R and MOVE_A move or swing the character
 * between those lanes. The static Damage flag ties the pieces together. Outside code sets it to 1
 * on a hit, Update then starts END, and END and the win path watch for the value 2. The earned
 * Score is added to GacyaFlag.money only when LAST runs, which saves it to PlayerPrefs and reloads
 * the scene. Sound mute state lives in StageSaveFlag.soundONOFF, where 0 means on and 1 means off.
 */
using UnityEngine;
using System.Collections;

public class Gacya_game : MonoBehaviour {


	//得点:Game内のみ保持
	static public int Score;
	//ダメージカウント:Game内のみ保持
	static public int Damage;

	//シーン共通のサウンド
	public AudioClip[] BGM = new AudioClip[3];
	public AudioSource audioSource;
	//シーンごとのBGM
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	//音楽のミュート
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	//UI
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	//終了の確認
	public GameObject lastmessage;
	//画面中央のメッセージ
	public GameObject stagemessage;
	public UILabel stagetext;
	//ステージ番号
	public int stagearea=0;
	//コインの文字
	public UILabel Moneytext;
	public UILabel Scoretext;
	//フェードイン用TW
	public GameObject fadein;
	public TweenAlpha ef2;
	//タロ店
	public GameObject taro;
	//メインカメラ
	public GameObject Mcamera;
	//ss:スクリーンショット参考」
	public GameObject ss_start;
	public GameObject ss_goal;
	public GameObject ss_logo;
	public GameObject last_ok;
	//得点表示
	public GameObject tokuten;
	//操作方法
	public GameObject tuto;
	public GameObject menu;
	//PUSH表示
	public GameObject push_s;
	//攻撃判定
	public GameObject attack_col;
	//HERO
	public GameObject chara;
	//Enemy
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	//エネミー生成
	public GameObject InsEnemy;
	//ボタン
	public GameObject Key;
	public int e_NO;
	public float e_LINE;
	public int e_CHARA;
	public int e_mons;
	public float e_NO2;



	// Use this for initialization
	public virtual void  Start () {
		if (StageSaveFlag.soundONOFF == 0) {
			BGMBOX.SetActive (true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive (false);
		}
		
		// Score and Damage are static, so they outlive a scene reload and must be reset here
		// before a new round starts.
		Damage = 0;
		Score=0;
		// Lane 2 is the middle lane; MOVE_L and MOVE_R treat 1 to 3 as the only lanes.
		e_CHARA=2;
		if (GacyaFlag.G_54 >= 1) {
			taro.SetActive (true);
		}
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		// The icon is reset every frame from the shared flag, so a change to soundONOFF made
		// anywhere shows up on the next frame.
		if (StageSaveFlag.soundONOFF == 0) {
			BGMicon_onoff.spriteName="icon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1) {
			BGMicon_onoff.spriteName="icon_sound-";
		}
		
		//コイン
		Moneytext.text = GacyaFlag.money.ToString ();
		Scoretext.text="スコア："+Score.ToString();
		// Damage is 1 only when something outside this class reports a hit; it is set to 2 here, so
		// the game-over path runs once and END is not started again every frame.
		if (Damage == 1) {
			Damage=2;
			Key.SetActive(false);
			chara.animation.CrossFade("chara_miko@down02",0.1f);
			StartCoroutine(END());
		}

	}

	public virtual void  HELP () {
		BGMplay(0);
		push_s.SetActive(false);
		tuto.SetActive(true);
		
	}
	public virtual void  HELP2 () {
		BGMplay(1);
		push_s.SetActive(true);
		tuto.SetActive(false);		
	}

	/// <summary>
	/// e_NO picks the enemy lane as z = -1, 0 or 1, because the integer Random.Range excludes its
	/// maximum. It also picks the x offset. e_mons, from 0 to 100, picks the type: 0 to 90 gives
	/// enemy1 (91 of 101 values), 91 to 95 gives enemy2 and 96 to 100 gives enemy3. For example,
	/// e_mons = 93 spawns enemy2 at (0.7, 0, -1) when e_NO is -1.
	/// </summary>
	public virtual void  ENEMY () {
		e_NO = Random.Range (-1, 2);
		// The delay is rolled again on every call, so each wait in G_Start uses the value from the
		// spawn just before it, between 1.5 and 2.5 seconds.
		e_LINE = Random.Range (1.5f, 2.5f);
		e_mons=Random.Range(0,101);
		if (e_NO == -1) {
			e_NO2=0.7f;
		}
		if (e_NO == 0) {
			e_NO2=1.3f;
		}
		if (e_NO == 1) {
			e_NO2=2f;
		}
		if(e_mons<91)InsEnemy = (GameObject)Instantiate (enemy1, new Vector3 (e_NO2, 0, e_NO), Quaternion.Euler (0.0f, 90.0f, 0.0f));
		if(91<=e_mons && e_mons<96)InsEnemy = (GameObject)Instantiate (enemy2, new Vector3 (e_NO2, 0, e_NO), Quaternion.Euler (0.0f, 90.0f, 0.0f));
		if(96<=e_mons && e_mons<101)InsEnemy = (GameObject)Instantiate (enemy3, new Vector3 (e_NO2, 0, e_NO), Quaternion.Euler (0.0f, 90.0f, 0.0f));
	}
	
	public virtual IEnumerator G_Start () {
		
		ENDicon_on.SetActive (false);
		ENDicon_off.SetActive (true);
		
		//必死な時の操作方法、メニュー、PUSH表示
		push_s.SetActive(false);
		tuto.SetActive(false);
		menu.SetActive(false);
		
		ss_start.SetActive(true);
		ss_logo.SetActive(false);
		
		yield return new WaitForSeconds (0.1f);
		BGMplay(6);
		yield return new WaitForSeconds (1);
		ss_start.SetActive(false);
		tokuten.SetActive(true);
		
		
		Key.SetActive(true);
		
		//ENEMY
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		ENEMY();
		yield return new WaitForSeconds (e_LINE);
		
		// When Damage is 2 here, END has already been started from Update, so this branch only
		// waits and returns.
		if (Damage == 2) {
			yield return new WaitForSeconds (2);
		}else{
			
		yield return new WaitForSeconds (2);
		
		// Damage is checked again after each wait because a hit can arrive during any of them.
		// Once a hit is seen, the win sequence stops so END does not run twice.
		if (Damage != 0) yield break;
		iTween.MoveTo(Mcamera,new Vector3(-10.84f,2.7f,-5.33f),0.5f);
		yield return new WaitForSeconds (0.5f);
		if (Damage != 0) yield break;
		
		chara.animation.CrossFade("chara_miko@win",0.5f);
		Score+=50;
		yield return new WaitForSeconds(1.5f);
		// The 50-point win bonus is taken back if a hit lands during the win animation, since the
		// game-over path will then show the score.
		if (Damage != 0) { Score-=50; yield break; }
		
		StartCoroutine(END());
		}
	}

	public virtual IEnumerator END () {
	
		Key.SetActive(false);
		ss_goal.SetActive(true);
		yield return new WaitForSeconds (0.1f);
		BGMplay(8);
		yield return new WaitForSeconds (0.5f);

        ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
        ef2.Play(true);
		fadein.SetActive(true);

		// Setting Damage to 2 keeps the Update check from starting END a second time, and it also
		// makes G_Start's checks stop the win path.
		Damage=2;
		tokuten.SetActive(false);
		ss_logo.SetActive(true);
		
		yield return new WaitForSeconds (0.5f);
		chara.SetActive(false);
		last_ok.SetActive(true);
		audioSource2.audio.volume=0.1f;
		
		stagetext.text="獲得したスコア "+Score.ToString()+" が\nガチャポイントに追加されます。";


	}
	/// <summary>
	/// The Score is paid into GacyaFlag.money only here, and it is saved under the same key that
	/// Shutdown uses. Score is cleared before the reload so the next round starts at zero.
	/// </summary>
	public virtual IEnumerator LAST () {
		BGMplay(0);
		GacyaFlag.money+=Score;
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		yield return new WaitForSeconds (0.1f);
		Score = 0;
		Application.LoadLevel ("Gacya_game");
	}

	/// <summary>
	/// The input buttons stay hidden for about 0.35 seconds. The attack collider is active only
	/// during the 0.2-second window between the two animations.
	/// </summary>
	public virtual IEnumerator MOVE_A () {
		chara.animation.CrossFade("chara_miko@attack",0.1f);
		Key.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		attack_col.SetActive(true);
		BGMplay(3);
		yield return new WaitForSeconds (0.2f);
		chara.animation.CrossFade("chara_miko@fight",0.08f);
		attack_col.SetActive(false);
		yield return new WaitForSeconds (0.05f);
		Key.SetActive(true);

	}
	/// <summary>
	/// The character's lane z values (1, 0 and -1 for lanes 1, 2 and 3) match the z values ENEMY
	/// uses. In lane 1 nothing moves. Buttons come back after 0.34 seconds, while the 0.8-second
	/// move is still in progress.
	/// </summary>
	public virtual IEnumerator MOVE_L () {
		if (e_CHARA == 1) {
			e_CHARA = 1;
		} else if (e_CHARA == 2) {
			BGMplay (4);
			chara.animation.CrossFade ("chara_miko@jump", 0.1f);
			Key.SetActive (false);
			iTween.MoveTo (chara, new Vector3 (-5.5f, 0, 1), 0.8f);
			yield return new WaitForSeconds (0.3f);
			chara.animation.CrossFade ("chara_miko@fight", 0.05f);
			yield return new WaitForSeconds (0.04f);
			Key.SetActive (true);
			e_CHARA = 1;
		} else if (e_CHARA == 3) {
			BGMplay (4);
			chara.animation.CrossFade ("chara_miko@jump", 0.1f);
			Key.SetActive (false);
			iTween.MoveTo (chara, new Vector3 (-6.0f, 0, 0), 0.8f);
			yield return new WaitForSeconds (0.3f);
			chara.animation.CrossFade ("chara_miko@fight", 0.05f);
			yield return new WaitForSeconds (0.04f);
			Key.SetActive (true);
			e_CHARA = 2;
		}


	}
	
	/// <summary>
	/// This mirrors MOVE_L. Lane 1 moves to 2, lane 2 moves to 3, and in lane 3 nothing happens.
	/// </summary>
	public virtual IEnumerator MOVE_R () {
		if (e_CHARA == 1) {
			BGMplay (4);
			chara.animation.CrossFade ("chara_miko@jump", 0.1f);
			Key.SetActive (false);
			iTween.MoveTo (chara, new Vector3 (-6.0f, 0, 0), 0.8f);
			yield return new WaitForSeconds (0.3f);
			chara.animation.CrossFade ("chara_miko@fight", 0.05f);
			yield return new WaitForSeconds (0.04f);
			Key.SetActive (true);
			e_CHARA = 2;
		} else if (e_CHARA == 2) {
			BGMplay (4);
			chara.animation.CrossFade ("chara_miko@jump", 0.1f);
			Key.SetActive (false);
			iTween.MoveTo (chara, new Vector3 (-6.5f, 0, -1), 0.8f);
			yield return new WaitForSeconds (0.3f);
			chara.animation.CrossFade ("chara_miko@fight", 0.05f);
			yield return new WaitForSeconds (0.04f);
			Key.SetActive (true);
			e_CHARA = 3;
		} else if (e_CHARA == 3) {
			e_CHARA = 3;
		}

	}

	/// <summary>
	/// The 0.2-second wait gives the click sound time to start before the scene is replaced.
	/// </summary>
	public virtual IEnumerator Go_home () {
		BGMplay (0);
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel("Gacya_home");
	}

	public virtual void Go_game () {

	}
	public virtual IEnumerator Go_gacya () {
		BGMplay (0);
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel("Gacya_gacya");
	}


	public virtual IEnumerator Go_story () {
		BGMplay (0);
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel("Gacya_story");
	}

	public virtual IEnumerator Go_archive () {
		BGMplay (0);
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel("Gacya_archive");
	}

	
	
	/// <summary>
	/// This flips the shared soundONOFF flag. It stops or plays the BGMONOFF source and shows or
	/// hides BGMBASE to match.
	/// </summary>
	public virtual void SoundONOFF (){
		if (StageSaveFlag.soundONOFF == 0) {
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop ();
			BGMBASE.SetActive (false);

			BGMicon_onoff.spriteName="icon_sound-";
			print ("off");
		} else {
			BGMBASE.SetActive (true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play ();
			BGMicon_onoff.spriteName="icon_sound";
			print ("on");
		}
	}
	
	
	/// <summary>
	/// The coin count is saved as soon as the quit prompt opens, so it is stored even if the player
	/// then confirms with Select_OK.
	/// </summary>
	public virtual void Shutdown () {
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt ("「金」",GacyaFlag.money);
		BGMplay (0);
	}
	public virtual void Select_OK () {
		Application.Quit();
	}
	public virtual void Select_NO () {
		BGMplay (1);
		lastmessage.SetActive(false);
	}
	/// <summary>
	/// BGMno must be a valid index into the BGM array as filled in the Inspector. This class passes
	/// 0, 1, 3, 4, 6 and 8.
	/// </summary>
	public virtual void BGMplay (int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void BGM2play (int BGMno) {
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}	
	
	public virtual void TWT () {
		Application.OpenURL("http://games.example/app.htm");
	}

	public virtual void Main() {
	}
}
