/*
 * Runs one stage of a point-and-click game scene: it starts the music, shows the stage goal, and
 * answers mouse clicks on named scene objects with dialogue text, character portraits and
 * animations. Every interaction follows the same pattern. CHARASTOP locks player control and hides
 * the HUD, a dialogue is shown, and SpeakFalse later restores control and returns the last speaker
 * to idle. The chara_val and val fields carry state between these calls. The stage ends either
 * through the speaknext sequence (clear) or when the trigger collider is entered (other ending);
 * both fade out and load the stage select scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage08 : MonoBehaviour {

	/// <summary>
	/// One-shot sounds for audioSource, picked by index in BGMplay; clip 0 plays on nearly every
	/// interaction, and indices up to 11 are requested by the code below.
	/// </summary>
	public AudioClip[] BGM =new AudioClip[6];	
	public AudioSource  audioSource ;//BGMソース
	
	/// <summary>
	/// Clips for audioSource2, picked by index in BGM2play; audioSource2 is also the source that
	/// Start plays or mutes according to the sound setting.
	/// </summary>
	public AudioClip[] BGM2 =new AudioClip[3];	
	public AudioSource  audioSource2 ;//BGM2ソース

	public GameObject BGMBOX;

	public UILabel speaktext;

	public GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame_tuto1;

	public GameObject UIcamera;
	public GameObject UIcamera2;

	
	public GameObject chara_taromaru;
	public GameObject chara_runaru;
	public GameObject chara_kaicyo;
	public GameObject chara_homare;
	public GameObject chara_bucyo;
	public GameObject chara_neo;
	
	public GameObject chara_cat;
	public GameObject chara_cat1;
	public GameObject chara_cat2;
	public GameObject chara_cat3;
	
	/// <summary>
	/// Code of the character last talked to, read by SpeakFalse to pick which one returns to idle:
	/// 1 taromaru, 2 runaru, 3 kaicyo, 4 homare, 5 bucyo, 6 the four cats, 7 neo.
	/// </summary>
	public int chara_val;
	/// <summary>
	/// Step counter for the speaknext conversation; each call adds one before choosing which step
	/// to show.
	/// </summary>
	public int val;

	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_item_mini;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara2;
	public UISprite picturesprite_chara_face;

	public GameObject memopic;
	public GameObject itempic;
	public GameObject itempic_mini;
	public GameObject charapic;
	public GameObject charapic2;
	public GameObject charapic_face;
	

	public GameObject clickstop;

	public GameObject mainchara;

	public GameObject itemselect;
	

	public Texture monitaTexture0;
	public Texture monitaTexture1;
	public Texture monitaTexture2;

	public Texture TVTexture0;
	public Texture TVTexture1;
	public Texture TVTexture2;

	public GameObject next01off;
	public GameObject none;

	public GameObject stageclear;
	public GameObject stageclear2;
	public GameObject anotheropen;

	public GameObject simbol;
	
	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject action_icon;
	/// <summary>
	/// Colliders that ACTION switches on for 0.1 s; index i matches equipitem[i], so each outfit
	/// hits with its own collider.
	/// </summary>
	public GameObject[] action_col =new GameObject[6];
	
	public GameObject twitter_icon;

	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject aa;
	
	/// <summary>
	/// Item and equipment flags read from the Game_item_miko component on aa; Start fetches it
	/// before anything else uses it.
	/// </summary>
	public Game_item_miko js;

	
	/// <summary>
	/// Object hit by the latest click, or null when the ray hit nothing.
	/// </summary>
	public GameObject sc;
		
	
	public void Start () {
		
		
		// Must come first, because the item flags below and every equipment check in Update go
		// through js.
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
		// soundONOFF 0 turns the sound on and 1 turns it off; any other value leaves audioSource2
		// and BGMBOX as they are.
		if(StageSaveFlag.soundONOFF==0 ){
			BGMBOX.SetActive(true);
			audioSource2.mute = false ;
			audioSource2.Play();
			


		}
		
		if(StageSaveFlag.soundONOFF==1 ){
			audioSource2.mute = true ;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}

		
		// Locks control so the player cannot act until the opening objective text is dismissed
		// through SpeakFalse.
		CHARASTOP();
		
		BGMplay(0);
		
		
		
		
		// Items 0 to 3 start out as held at the beginning of this stage.
		js.item[0]=true;
		js.item[1]=true;
		js.item[2]=true;
		js.item[3]=true;
		

		
		speak.SetActive(true);
		
		speaktext.text = "\n"+"[FFFF00]ステージ08　クリア条件\n「タロウマルと合流しよう」";
		
		
		
		
	}

    public void Update () {

		// Set active every frame, so when a click on Sel_col switches it off, it stays off only
		// until the next Update.
		UIcamera2.SetActive(true);

		if(Input.GetMouseButtonDown(0)){
			
			// Only a left-button press starts a raycast; frames without a click do nothing
			// further.
			sc = CLICK();
			
			// The checks below are separate ifs compared against distinct names, so at most one of
			// them matches a given click.
			if( !sc ) return;				
			
		if (sc.name == "Sel_col" ){
		UIcamera2.SetActive(false);

	
		}
	
	


// Scenery objects share one pattern: lock control, play clip 0 and show a fixed line of text, with
// no portrait or character state.
if (sc.name == "Crossroad_jizou" ){
				CHARASTOP();
				BGMplay(0);
				
				speak.SetActive(true);
				speaktext.text = "\n"+"こんなところにお地蔵様があるわ…\n旅の無事でも祈ったりするのかしら？";
				


			}
			
if (sc.name == "obj_shine" ){
				CHARASTOP();
				BGMplay(0);
				
				speak.SetActive(true);
				speaktext.text = "う…何かがこっちを見ている気がする\n敵意というか殺気を感じるわ…\n[DF5464]このままにして先に進むのは\nとてもまずい気がするわね";
				


			}
			
if (sc.name == "plaza2_Beverages" ){
				CHARASTOP();
				BGMplay(0);
				
				speak.SetActive(true);
				speaktext.text = "\n"+"これまた古い自動販売機ね\n電源は入ってないみたいね";
				


			}
			
			if (sc.name == "plaza_Board" ){
				CHARASTOP();
				BGMplay(0);
				
				speak.SetActive(true);
				speaktext.text = "\n"+"共同掲示板みたいなものかしら\n特に何か書かれてるわけでもないわね";
				


			}
			
			if (sc.name == "plaza_Stop" ){
				CHARASTOP();
				BGMplay(0);
				
				speak.SetActive(true);
				speaktext.text = "\n"+"しっかりした板で封鎖されているわ\nなんだか先へは進めなさそうよ…";
				


			}
			
			if (sc.name == "plaza_Busstop" ){
				CHARASTOP();
				BGMplay(0);
				
				speak.SetActive(true);
				speaktext.text = "\n"+"随分古びたバス停の標識柱ね\n「現在運行は休止しています」だって";
				


			}
			
			if (sc.name == "plaza_Poster" ){
				CHARASTOP();
				BGMplay(0);
				
				speak.SetActive(true);
				speaktext.text = "\n"+"時代を感じるポスターだわ\nもう何年もそのままなんでしょうね";
			}

			
			
/***************


キャラクター会話


***************/
			
			
			
			
			if (sc.name == "chara_runaru" ){
				
				
				// Clip 0 and chara_val are set even when no outfit flag is true; in that case
				// nothing else happens and control stays unlocked.
				BGMplay(0);
				
				chara_val =2;
				
				// The equipped outfit picks the line. If several equipitem flags are true, each
				// block runs in turn, so the last one's text and portrait remain.
				if( js.equipitem[0] ){
					
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					
					picturesprite_chara.spriteName="chara_runaru00";
					picturesprite_chara_face.spriteName="chara_runaru04";
									
					speak.SetActive(true);
					speaktext.text = "あれ？こんな道通ってきたっけ？\n道が暗いし気を付けてね";
					
					// The speak animation plays on the clicked object itself; SpeakFalse later
					// uses chara_val to return it to idle.
					sc.animation.CrossFade("chara_runaru@speak",0.3f);
				}
				
				if( js.equipitem[1] ){
					
					CHARASTOP();
					charapic.SetActive(true);

					picturesprite_chara.spriteName="chara_runaru00";
									
					speak.SetActive(true);
					speaktext.text = "その恰好目立つからいいよね\nまあほかの衣装も大概だけどね";
					
					sc.animation.CrossFade("chara_runaru@speak",0.3f);
				}
				
				if( js.equipitem[2] ){
					
					CHARASTOP();
					charapic.SetActive(true);

					picturesprite_chara.spriteName="chara_runaru00";
									
					speak.SetActive(true);
					speaktext.text = "猫が住み着いてるくらいだから\nここには他にも何かいるのかもね…";
					
					sc.animation.CrossFade("chara_runaru@speak",0.3f);
				}
				
				if( js.equipitem[3] ){
					
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);

					picturesprite_chara.spriteName="chara_runaru00";
					picturesprite_chara_face.spriteName="chara_runaru04";

					speak.SetActive(true);
					speaktext.text = "ちょいちょいそれ撃ってるよね\n結構な音でびっくりするなぁ…\n[FFFD77]でも何か出た時おっぱらえるかもね";
					
					sc.animation.CrossFade("chara_runaru@speak",0.3f);
				}
				
				if( js.equipitem[4] ){
					
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName="chara_runaru00";
									
					speak.SetActive(true);
					speaktext.text = "私が海外にいた時は教会へも行ったよ\nこっちではお寺とか神社なのかな\nでも神様に祈るということに\n国境はないと思うんだ";
					
					sc.animation.CrossFade("chara_runaru@speak",0.3f);
				}
				
				
				
			}
		
			
			
			if (sc.name == "chara_bucyo" ){
				
				
				BGMplay(0);
				
				chara_val =5;
				
				if( js.equipitem[0] ){
					
					CHARASTOP();
					charapic.SetActive(true);
					
					picturesprite_chara.spriteName="chara_bucyo00";
				
									
					speak.SetActive(true);
					speaktext.text = "とりあえず駅舎の方に戻ろうか\nタロウマル君と喧嘩したらあかんで？";
					
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}
				
				if( js.equipitem[1] ){
					
					CHARASTOP();
					charapic.SetActive(true);
					
					picturesprite_chara.spriteName="chara_bucyo00";
									
					speak.SetActive(true);
					speaktext.text = "「チャイナ服」やな\nキックで一部のモノは破壊できそうや\n外見的特徴はおだんごと真っ赤な色やろか";
					
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}
				
				if( js.equipitem[2] ){
					
					CHARASTOP();
					charapic.SetActive(true);
					
					picturesprite_chara.spriteName="chara_bucyo00";
									
					speak.SetActive(true);
					speaktext.text = "「着ぐるみ」やな\n身も心も猫で猫の気持ちが分かるとか？\nしかしそれにしても真っ白やなぁ～";
					
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}
				
				if( js.equipitem[3] ){
					
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					
					picturesprite_chara.spriteName="chara_bucyo00";
					picturesprite_chara_face.spriteName="chara_bucyo01";
					

					speak.SetActive(true);
					speaktext.text = "「ミリタリー服」やな\n迷彩カモフラージュ率があがりそうやな\nモデルガンもついとるんか空砲くらいは\n撃てそうやなぁ…やかましそうやけど";
					
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}
				
				if( js.equipitem[4] ){
					
					CHARASTOP();
					charapic.SetActive(true);
					
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName="chara_bucyo00";
					picturesprite_chara_face.spriteName="chara_bucyo01";			
					
					speak.SetActive(true);
					speaktext.text = "お！「修道服」やな\n黒やなくて青なんやなー\n祈れそうやけど祈る対象なんか\nどっかにあるんかな？";
					
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}
				
				
				
			}
			
			
			// Neo's portrait uses charapic2 instead of charapic; SpeakFalse hides both.
			if (sc.name == "chara_neo" ){
				
				
				BGMplay(0);
				
				chara_val =7;
				
				if( js.equipitem[0] ){
					
					CHARASTOP();
					// charapic2 is shown alongside charapic_face in the outfit 2 branch, but the
					// other branches show charapic2 alone.
					charapic2.SetActive(true);
					
					picturesprite_chara2.spriteName="chara_neo00";
					
									
					speak.SetActive(true);
					speaktext.text = "仲間を呼んでくるんだろ？\n私は…ここに残ってるぜ\nまだちょっと疲れちゃってんだよ";
					
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
				
				if( js.equipitem[1] ){
					
					CHARASTOP();
					charapic2.SetActive(true);
					
					picturesprite_chara2.spriteName="chara_neo00";
									
					speak.SetActive(true);
					speaktext.text = "中華料理食べたいよな\n…すっかりお腹減っちゃってんだよ\n何も食べれてなかったから…な";
					
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
				
				if( js.equipitem[2] ){
					
					CHARASTOP();
					
					charapic2.SetActive(true);
					charapic_face.SetActive(true);

					picturesprite_chara2.spriteName="chara_neo00";
					picturesprite_chara_face.spriteName="chara_neo01";
									
					speak.SetActive(true);
					speaktext.text = "猫は私も家で飼ってたぜ\n昔お前も遊びに来たよなァ";
					
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
				
				if( js.equipitem[3] ){
					
					CHARASTOP();
					
					charapic2.SetActive(true);
					picturesprite_chara2.spriteName="chara_neo00";

					speak.SetActive(true);
					speaktext.text = "謎を解くって面倒くさいよな\nいっそ敵を倒すとか\nそういうのにしてほしいぜ";
					
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
				
				if( js.equipitem[4] ){
					
					CHARASTOP();
					
					charapic2.SetActive(true);
					picturesprite_chara2.spriteName="chara_neo00";
					
					speak.SetActive(true);
					speaktext.text = "神様ねぇ…でもまぁ私が\nまたお前に会えたのは感謝すべきかもな";
					
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
				
				
				
			}
			
		// Talking to taromaru begins the stage-clear conversation instead of a single line,
		// whatever outfit is worn.
		if (sc.name == "chara_taromaru" ){
				
				BGMplay(0);
				
				chara_val =1;
				CHARASTOP();
				speak.SetActive(true);
				
				// Switches the dialogue frame to flame03 for this conversation.
				flame03.SetActive(true);
				flame02.SetActive(false);
				
				// Resets the step counter so that speaknext's first increment lands on step 1.
				val=0;
				
				StartCoroutine("speaknext");
				
				
				
		}
	}
}
	

		/// <summary>
		/// Casts a ray from the main camera through the mouse position and returns the first
		/// collider's object within 100 units, or null. It depends on Camera.main, so a camera
		/// tagged MainCamera must exist.
		/// </summary>
		public GameObject CLICK(){
			
			Ray ray;
			ray = new Ray();
			
			RaycastHit hit;
			hit = new RaycastHit();
		
			
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		return (Physics.Raycast(ray, out hit , 100)==true) ? hit.collider.gameObject : null;
		
		}

	public void CHARASTOP(){

		
/***************


アニメーション


***************/

		
		

		
		UIcamera2.GetComponent<puniCon>().enabled = false;
		// Clears the control component's flag and destroys the objects it spawned, so no leftover
		// input visuals remain while control is locked.
		UIcamera2.GetComponent<puniCon>().flg=false;
		Destroy(UIcamera2.GetComponent<puniCon>().insObj);
		Destroy(UIcamera2.GetComponent<puniCon>().insObj2);

		// clickstop is the input blocker; SpeakFalse deactivates it again, so every call here must
		// be paired with a SpeakFalse before play resumes.
		clickstop.SetActive(true);

				
		itemselect.SetActive(false);
		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		
		
		// Forces the main character back to idle so that a walk or action pose does not carry into
		// the dialogue.
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
		
	
	}
	
	
	

	/// <summary>
	/// Unity runs OnTriggerEnter as a coroutine when it returns IEnumerator, so the waits below
	/// delay the scene change without blocking the frame.
	/// </summary>
	public IEnumerator  OnTriggerEnter (Collider other) {	


			// Only an object named chara_miko2 entering this trigger starts this ending; any other
			// collider is ignored.
			if( other.gameObject.name == "chara_miko2" ){
				
				
				
				ef2=fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
					ef2.Play(true);
					// The tween starts before the object is activated; both happen in the same
					// frame, so the fade begins at once.
					fadein.SetActive(true);
				CHARASTOP();
				yield return new WaitForSeconds(0.6f);
				
				stageclear2.SetActive(true);
				BGMplay(6);
				// Total delay before loading is 0.6 s + 1.4 s = 2.0 s; the stageBAD01 flag is
				// written just before the scene change so that stage select can read it.
				yield return new WaitForSeconds(1.4f);
				StageSaveFlag.stageBAD01 =1;
				Application.LoadLevel("stageselect");
			}
			
			
			
	}

	/// <summary>
	/// Advances the taromaru conversation by one step per call. Update starts it with val at 0, so
	/// the first run shows step 1; steps 2 to 4 appear only when the coroutine is started again
	/// while val holds the previous step.
	/// </summary>
	public IEnumerator  speaknext () {
		

				val=val+1;
			print (val+1);
			
				BGMplay(0);
			
			if( val == 1 ){
				
				mainchara.animation.CrossFade("chara_miko@action01",0.3f);
			speaktext.text = "タロマル！";			
			}
			
			
			// Step 2 shows taromaru's portrait and speak animation while the main character
			// returns to idle.
			if( val == 2 ){
				
				charapic.SetActive(true);
				charapic_face.SetActive(true);
				
				
				picturesprite_chara.spriteName="chara_taromaru00";
				picturesprite_chara_face.spriteName="chara_taromaru03";
				chara_taromaru.animation.CrossFade("chara_taromaru@speak",0.3f);
				
				
				mainchara.animation.CrossFade("chara_miko@idel",0.3f);
				
			speaktext.text = "ミコちゃん！\n良かった無事だったんだね…\nあの…さっきはごめんね？";			
			}

			// Step 3 hides the portrait again and switches the speaking animation over to the main
			// character.
			if( val == 3 ){
				
				
				
				charapic.SetActive(false);
				charapic_face.SetActive(false);
				
				mainchara.animation.CrossFade("chara_miko@speak",0.3f);
				
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			speaktext.text = "そんなのは…もういいわよ\nと…とりあえず現状報告するわよ！";			
			}
			
			// The final step hides the dialogue, fades out and waits 0.6 s + 2.0 s. It then sets
			// stage09 to 1 before loading stage select.
			if( val == 4 ){
				speak.SetActive(false);
				charapic.SetActive(false);
				charapic_face.SetActive(false);
				
				ef2=fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
					ef2.Play(true);
					fadein.SetActive(true);
	
				yield return new WaitForSeconds(0.6f);
				
				stageclear.SetActive(true);
				BGMplay(6);
				yield return new WaitForSeconds(2.0f);
				StageSaveFlag.stage09 =1;
				Application.LoadLevel("stageselect");
			}
		

		
	}	

	
	/// <summary>
	/// Reverses CHARASTOP: clears the text, removes the click blocker, re-enables the control
	/// component, hides every portrait and popup, and brings back the HUD icons.
	/// </summary>
	public void SpeakFalse(){
		
		speaktext.text = string.Empty;
		clickstop.SetActive(false);

		
		// Only enabled is restored here; the flag cleared and the objects destroyed in CHARASTOP
		// are left for the control component to recreate.
		UIcamera2.GetComponent<puniCon>().enabled = true;
		
		charapic.SetActive(false);
		charapic2.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		itempic_mini.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		
		itemselect.SetActive(true);
		giveup_icon.SetActive(true);
		action_icon.SetActive(true);
		twitter_icon.SetActive(true);
		
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
		
		// chara_val picks one speaker to return to idle; value 0, as set by Main, matches no case,
		// so only the main character is reset.
		if( chara_val == 1){
		chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
		
		if( chara_val == 2){
		chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		}
		
		if( chara_val == 3){
		chara_kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		}
		
		if( chara_val == 4){
		chara_homare.animation.CrossFade("chara_homare@idel",0.3f);
		}
		
		if( chara_val == 5){
		chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		}
		
		// Code 6 covers the group of four cats, which all share the same idle clip.
		if( chara_val == 6){
		
		chara_cat.animation.CrossFade("chara_cat@idel",0.3f);
		chara_cat1.animation.CrossFade("chara_cat@idel",0.3f);
		chara_cat2.animation.CrossFade("chara_cat@idel",0.3f);
		chara_cat3.animation.CrossFade("chara_cat@idel",0.3f);
		
		}
		
		
		if( chara_val == 7){
		chara_neo.animation.CrossFade("chara_neo@idel",0.3f);
		}
		
		
	}
	

	
	
	/// <summary>
	/// Opens the give-up dialog and locks control behind it; GiveupOK or GiveupNG must follow.
	/// </summary>
	public void GiveupSel(){
		
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
		
	}
	
	/// <summary>
	/// Leaves for stage select without writing any stage flag.
	/// </summary>
	public void GiveupOK(){
		
		BGMplay(0);
		
		Application.LoadLevel("stageselect");
		
	}

	
	/// <summary>
	/// Cancels giving up: plays clip 7, closes the dialog and hands control back through
	/// SpeakFalse.
	/// </summary>
	public void GiveupNG(){
		BGMplay(7);
		
		giveup.SetActive(false);
		SpeakFalse();
	}
	
	public void TWT(){
		
		// Opens the share page in the browser, with the message escaped so it can go into the
		// query string.
		Application.OpenURL("http://twitter.com/share?url=http://game.example/app.htm&text="
+WWW.EscapeURL("現在８面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
		
	}
	
	/// <summary>
	/// Performs the equipped outfit's action. The player poses, a sound plays, and action_col[i] is
	/// switched on for 0.1 s so that other objects' triggers can react to it; control is then
	/// restored. For outfit 0 the timeline is 0.1 + 0.5 + 0.1 + 0.3 + 0.3 = 1.3 s. Each flag is
	/// checked in its own if, so several true flags run their sequences one after another.
	/// </summary>
	public IEnumerator  ACTION(){
		
		
		if( js.equipitem[0] ){
			
			CHARASTOP();
					yield return new WaitForSeconds(0.1f);

			mainchara.animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.5f);
			
			action_col[0].SetActive(true);
			
			// Waking the rigidbody makes the physics engine report contacts for the collider that
			// was just enabled, even if the body was asleep.
			action_col[0].rigidbody.WakeUp();
			
			yield return new WaitForSeconds(0.1f);
			
			// The collider is live for only 0.1 s, so only objects already overlapping it, or
			// touched within that window, are hit.
			action_col[0].SetActive(false);
			
			yield return new WaitForSeconds(0.3f);
			
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
						
		if( js.equipitem[1] ){
			
			CHARASTOP();
					yield return new WaitForSeconds(0.1f);

			mainchara.animation.CrossFade("chara_miko@china",0.3f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(9);

			action_col[1].SetActive(true);
			
			action_col[1].rigidbody.WakeUp();
			
			yield return new WaitForSeconds(0.1f);
			
			action_col[1].SetActive(false);
			
			yield return new WaitForSeconds(0.3f);
			
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		if( js.equipitem[2] ){
			
			CHARASTOP();
					yield return new WaitForSeconds(0.1f);

			mainchara.animation.CrossFade("chara_miko@cat",0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(8);
			yield return new WaitForSeconds(0.3f);
			
			action_col[2].SetActive(true);
			
			action_col[2].rigidbody.WakeUp();
			
			yield return new WaitForSeconds(0.1f);
			
			action_col[2].SetActive(false);
			
			yield return new WaitForSeconds(0.6f);
			
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		if( js.equipitem[3] ){
			
			CHARASTOP();
					yield return new WaitForSeconds(0.1f);

			mainchara.animation.CrossFade("chara_miko@gun",0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new WaitForSeconds(0.1f);
			
			action_col[3].SetActive(true);
			
			action_col[3].rigidbody.WakeUp();
			
			yield return new WaitForSeconds(0.1f);
			
			action_col[3].SetActive(false);
			
			yield return new WaitForSeconds(0.6f);
			
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		if( js.equipitem[4] ){
			
			CHARASTOP();
					yield return new WaitForSeconds(0.1f);

			mainchara.animation.CrossFade("chara_miko@god",0.3f);
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);
			yield return new WaitForSeconds(0.2f);
			
			action_col[4].SetActive(true);
			
			action_col[4].rigidbody.WakeUp();
			
			yield return new WaitForSeconds(0.1f);
			
			action_col[4].SetActive(false);
			
			yield return new WaitForSeconds(0.6f);
			
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		
		// Outfit 5 plays no sound; its two waits add up to 0.4 s, the same as outfit 4's wind-up.
		if( js.equipitem[5] ){
			
			CHARASTOP();
					yield return new WaitForSeconds(0.1f);

			mainchara.animation.CrossFade("chara_miko@kime",0.3f);
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(0.3f);
			
			action_col[5].SetActive(true);
			
			action_col[5].rigidbody.WakeUp();
			
			yield return new WaitForSeconds(0.1f);
			
			action_col[5].SetActive(false);
			
			yield return new WaitForSeconds(0.6f);
			
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
	}

	//BGM
	public void BGMplay(int BGMno){
		
			// Changing the clip and calling Play restarts the one source, so a new sound cuts off
			// any clip that is still playing.
			audioSource.clip =BGM[BGMno];
			audioSource.Play();
			
	}
	//BGM2
	public void BGM2play(int BGMno){
		
			audioSource2.clip =BGM2[BGMno];
			audioSource2.Play();
			
	}
	


	
	/// <summary>
	/// Resets both the speaker code and the conversation step to 0, so a later SpeakFalse returns
	/// only the main character to idle.
	/// </summary>
	public void Main(){
		
	
		
		chara_val =0;
		
		val=0;
		
	}


}
