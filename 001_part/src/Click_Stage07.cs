/*
 * Runs one stage of a point-and-click escape game, turning mouse clicks and trigger contacts into
 * dialogue, item pickups, character animations and scene changes. Update raycasts each left click
 * to find the clicked object, then picks a message by its name and by the item and costume flags
 * held in the Game_item_miko component on aa. Before any message, CHARASTOP locks movement and
 * hides the side icons; SpeakFalse undoes this and uses chara_val to return the last speaker to
 * idle. ACTION plays the move of the equipped costume, and the player's trigger contact clears the
 * stage.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Click_Stage07 : MonoBehaviour
{
	// BGM1
	public AudioClip[] BGM = new AudioClip[6];
	
	public AudioSource audioSource;
	
	// BGM2
	public AudioClip[] BGM2 = new AudioClip[3];
	
	/// <summary>
	/// Start mutes and stops this source, or plays it, according to the saved sound setting;
	/// BGMplay never touches it.
	/// </summary>
	public AudioSource audioSource2;

	
	public  GameObject BGMBOX;// ON/OFFBOX 
	public  UILabel speaktext; //spaek text
	public  GameObject speak;//speak
	public  GameObject flame;//flame01
	public  GameObject flame02;//flame02
	public  GameObject flame03;//flame03
	public  GameObject flame_tuto1;//tutorial01
	public  GameObject UIcamera;//UIcamera
	public  GameObject UIcamera2;//UIcamera_item
	public  GameObject chara_taromaru;
	public  GameObject chara_runaru;
	public  GameObject chara_runaru2;
	public  GameObject chara_kaicyo;
	public  GameObject chara_homare;
	public  GameObject chara_bucyo;
	public  GameObject chara_bucyo2;
	public  GameObject chara_neo;
	public  GameObject chara_cat;
	public  GameObject chara_cat1;
	public  GameObject chara_cat2;
	public  GameObject chara_cat0;
	public  GameObject chara_cat10;
	public  GameObject chara_cat20;
	public  GameObject chara_cat3;
	/// <summary>
	/// Set when a character is clicked (2, 5, 6 or 7 in this class) and read by SpeakFalse to
	/// choose which character objects go back to idle; it is not reset there, so later calls idle
	/// the same character again.
	/// </summary>
	public  int chara_val = 0;//speak_chara
	public  int val = 0;
	public  UISprite picturesprite_memo; //memo_picture
	public  UISprite picturesprite_item; //item_picture
	public  UISprite picturesprite_item_mini; //item_mini_picture
	public  UISprite picturesprite_chara; //chara_item
	public  UISprite picturesprite_chara2; //chara_item
	public  UISprite picturesprite_chara_face; //chara_item_face
	public  GameObject memopic;// memo_item
	public  GameObject itempic;// normal_item
	public  GameObject itempic_mini;// mini_item
	public  GameObject charapic;// chara_item
	public  GameObject charapic2;// chara_item2
	public  GameObject charapic_face;// chara_item_face
	public  GameObject clickstop;
	public  GameObject mainchara;
	public  GameObject itemselect; //item select
	public  GameObject next01off; //NEXT
	public  GameObject none; //none obj
	public  GameObject stageclear; //stage clear obj
	public  GameObject anotheropen; // another open obj
	public  GameObject simbol; //log simbol
	public  GameObject simbol2; //log simbol
	public  GameObject giveup;//GIVEUP
	public  GameObject giveup_icon;//GIVEUP icon
	public  GameObject action_icon;//ACTION icon
	/// <summary>
	/// One collider per costume slot 0 to 5; ACTION switches the matching one on for 0.1 s.
	/// </summary>
	public  GameObject[] action_col = new GameObject[6];//ACTION collider
	public  GameObject twitter_icon;//twitter icon
	public  GameObject fadein;
	public TweenAlpha ef2;
	public  GameObject aa;
	/// <summary>
	/// Holds the item flags (item) and the equipped-costume flags (equipitem) that every dialogue
	/// branch and ACTION read.
	/// </summary>
	public  Game_item_miko js;
	public  GameObject sc;

	public void Start()
	{
		// Later calls to Update and ACTION read js, so aa must carry a Game_item_miko component.
		js =(Game_item_miko) aa.GetComponent(typeof(Game_item_miko));
		
		//BGM
		if (StageSaveFlag.soundONOFF==0){
				this.BGMBOX.SetActive (true);
				audioSource2.mute = false;
				audioSource2.Play();
		}
		if (StageSaveFlag.soundONOFF==1){
				audioSource2.mute = true;
				audioSource2.Stop();
				this.BGMBOX.SetActive (false);
		}
		
		// Locks input so the opening stage objective is shown; the player dismisses it through
		// SpeakFalse like any other message.
		CHARASTOP();
		BGMplay(0);//BGM
		//アイテム判定
		js.item[0]=true;
		js.item[1]=true;
		js.item[2]=true;
		
		//スピーク
		speak.SetActive (true);
		speaktext.text = "\n[FFFF00]ステージ07　クリア条件\n「駅舎の方へ向かおう」";
		
	}
    public void Update()
	{
		// Reactivated every frame, so the Sel_col branch below hides the item camera only until
		// the next Update.
		UIcamera2.SetActive(true);
		//PCマウスクリック
		if (Input.GetMouseButtonDown(0)){
			// CLICK returns null when nothing is hit within 100 units; the early return then also
			// skips the NEXT and symbol update at the end of Update for that frame.
			sc = CLICK(); 
			if(!sc) return;
			
			//アイテム
			if (sc.name == "Sel_col"){
				
				// Turns the item camera off when the item selector collider is hit.
				UIcamera2.SetActive(false);
						
			}
			
			//箱
			if (sc.name == "obj_box"){
				// Once item 3 is set, every later click on the box shows only the empty message
				// and returns, so the item is granted exactly once.
				if (js.item[3]  == true){ 
					CHARASTOP();
					BGMplay(0);//BGM
					
								
					speak.SetActive (true);		
					speaktext.text = "\n　からっぽ！";
				
					
						return;			
				}
				
                // First opening: shows the item picture and pickup text, plays clip 2 and then
                // plays the box opening animation.
                CHARASTOP();
                flame.SetActive(false);	
                itempic.SetActive(true);
				picturesprite_item.spriteName = "Get_icon04";
                speak.SetActive(true);
                BGMplay(2);//BGM
                speaktext.text = "　\n[FFFF00]　　修道服を手に入れた！\n[FFFFFF]　聖なる衣装で困った時の神頼み";


                // Setting the flag here sends the next click on the box into the empty branch
                // above.
                js.item[3] = true;
                sc.animation.CrossFade("box@open");	
                return;


			}
			
			
			//ゲーム機1
			if (sc.name == "gamehouse_Game01"){
				
							
                // Each scenery object follows the same pattern: lock input, play clip 0, show a
                // fixed line, and return so no later name test runs.
                CHARASTOP();
                BGMplay(0);//BGM
                speak.SetActive(true);
                speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
                return;
						
				
			}
			//ゲーム機2
			if (sc.name == "gamehouse_Game02"){
				
				CHARASTOP();
				BGMplay(0);//BGM
               			
				speak.SetActive (true);	
				speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
				return;
									
			}
			
			//テレビ
			if (sc.name == "gamehouse_TV"){
						
				CHARASTOP();
				BGMplay(0);//BGM
               
								
				speak.SetActive (true);		
				speaktext.text = "\nこれブラウン管テレビだっけ？\n電源は入っていないっぽいわね";
				return;
					
				
					
			}
			
			//スロット
			if (sc.name == "gamehouse_Slot"){
				
				CHARASTOP();
				BGMplay(0);//BGM
               
		
					
				speak.SetActive (true);		
				speaktext.text = "\nメダルを入れて動かすタイプの\n古いルーレットのゲームよ";
				return;
				
				
			}
			//自動販売機
			if (sc.name == "plaza2_Beverages"){
				
				
				CHARASTOP();
				BGMplay(0);//BGM
               				
				speak.SetActive (true);		
				speaktext.text = "\nこれまた古い自動販売機ね\n電源は入ってないみたいね";
				return;
				
									
			}
		
			//キャラ
			if (sc.name == "chara_runaru"){
				
				// The equipitem checks below are separate ifs, so if several flags are true each
				// runs in turn and the last one's text and sprites remain; if none is true,
				// chara_val is still set but no message appears and input is not locked.
				BGMplay(0);//BGM
				
				// Value 2 makes SpeakFalse idle both chara_runaru and chara_runaru2.
				chara_val = 2;
					
				
				//スピーク文字
				if (js.equipitem[0] == true) {
					CHARASTOP();
					charapic.SetActive (true);						
					picturesprite_chara.spriteName = "chara_runaru00" ;
								
					speak.SetActive (true);		
					speaktext.text = "さっきの子のこともあるし\nタロウマルくん達と合流した方が\nいいとはおもうけど…\nなんか外の様子がおかしい…ね";
					sc.animation.CrossFade("chara_runaru@speak");	
				}
				//スピーク文字
				if (js.equipitem[1] == true) {
					CHARASTOP();
					charapic.SetActive (true);	
					charapic_face.SetActive (true);
					
								
					picturesprite_chara.spriteName = "chara_runaru00" ;
					picturesprite_chara_face.spriteName = "chara_runaru03" ;
					speak.SetActive (true);		
					speaktext.text = "いつものことながら\nミコちゃんに頼りっぱなしでごめん\n私がその異変に選ばれればなぁ…\nあ…な…なんでもない";
					sc.animation.CrossFade("chara_runaru@speak");	
				}
				//スピーク文字
				if (js.equipitem[2] == true) {
					CHARASTOP();					
					charapic.SetActive (true);	
						
					picturesprite_chara.spriteName = "chara_runaru00" ;
		
		
					speak.SetActive (true);		
					speaktext.text = "以前学校で起こった異変に\n巻きこまれた時は鳥の着ぐるみを\n着てたよね…生徒会の備品の…\n会長さんもそういう趣味なのかな？";
					sc.animation.CrossFade("chara_runaru@speak");	
					
					
				}
				//スピーク文字
				if (js.equipitem[3] == true) {
					CHARASTOP();
					charapic.SetActive (true);	
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_runaru00" ;
					picturesprite_chara_face.spriteName = "chara_runaru04" ;
					speak.SetActive (true);		
					speaktext.text = "今サバゲーって女子にも人気なんだって\nコスもできてゲームもできる\n疲れそうだけど結構面白そうだね";
					sc.animation.CrossFade("chara_runaru@speak");	
				}
				//スピーク文字
				if (js.equipitem[4] == true) {
					CHARASTOP();
					charapic.SetActive (true);	
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_runaru00" ;
					picturesprite_chara_face.spriteName = "chara_runaru04" ;
					speak.SetActive (true);		
					speaktext.text = "おおっ？シスターさんの衣装だね\nミコちゃんにはちょっと…その…\n似合わないというか\nなんというか暴力教会？？";
					sc.animation.CrossFade("chara_runaru@speak");	
				}
				
				
			}
			// Same per-costume pattern as above; value 5 makes SpeakFalse idle both bucyo objects.
			if (sc.name == "chara_bucyo"){
				
				BGMplay(0);//BGM
				
				chara_val = 5;
				
				//スピーク文字
				if (js.equipitem[0] == true) {
					
					CHARASTOP();
					charapic.SetActive (true);		
									
					picturesprite_chara.spriteName = "chara_bucyo00" ;
			
					speak.SetActive (true);		
					speaktext.text = "なんだかんだで異変の渦中や\nさっきの彼女にも一応気を付けて\nおいた方がええのかもしれんなー\nただの杞憂ならええんやけどな";
					sc.animation.CrossFade("chara_bucyo@speak");
					
	
				}
				//スピーク文字
				if (js.equipitem[1] == true) {
					
					CHARASTOP();					
					charapic.SetActive (true);	
								
					picturesprite_chara.spriteName = "chara_bucyo00" ;
					
					speak.SetActive (true);		
					speaktext.text = "「チャイナ服」やな\nキックで一部のモノは破壊できそうや\n外見的特徴はおだんごと真っ赤な色やろか";
					sc.animation.CrossFade("chara_bucyo@speak");
					

				}
					//スピーク文字
				if (js.equipitem[2] == true) {
					
					CHARASTOP();
					charapic.SetActive (true);	
		
					picturesprite_chara.spriteName = "chara_bucyo00" ;
			
					speak.SetActive (true);		
					speaktext.text = "「着ぐるみ」やな\n身も心も猫で猫の気持ちが分かるとか？\nしかしそれにしても真っ白やなぁ～";
					sc.animation.CrossFade("chara_bucyo@speak");
					
				}
					//スピーク文字
				if (js.equipitem[3] == true) {
					
					CHARASTOP();
					charapic.SetActive (true);	
					charapic_face.SetActive (true);
								
					picturesprite_chara.spriteName = "chara_bucyo00" ;
					picturesprite_chara_face.spriteName = "chara_bucyo01" ;
					speak.SetActive (true);		
					speaktext.text = "「ミリタリー服」やな\n迷彩カモフラージュ率があがりそうやな\nモデルガンもついとるんか空砲くらいは\n撃てそうやなぁ…やかましそうやけど";
					sc.animation.CrossFade("chara_bucyo@speak");
					
				}
					//スピーク文字
				if (js.equipitem[4] == true) {
					
					CHARASTOP();
					charapic.SetActive (true);	
					charapic_face.SetActive (true);
							
					picturesprite_chara.spriteName = "chara_bucyo00" ;
					picturesprite_chara_face.spriteName = "chara_bucyo01" ;
					speak.SetActive (true);		
					speaktext.text = "お！「修道服」やな\n黒やなくて青なんやなー\n祈れそうやけど祈る対象なんか\nどっかにあるんかな？";
					sc.animation.CrossFade("chara_bucyo@speak");
					
				}
			}
			
			// Uses the second portrait slot (charapic2 and its sprite) instead of charapic; value
			// 7 idles chara_neo only.
			if (sc.name == "chara_neo"){
				
				BGMplay(0);//BGM
				
				chara_val = 7;
				
				//スピーク文字
				if (js.equipitem[0] == true) {
					
					CHARASTOP();
					charapic2.SetActive (true);	
					charapic_face.SetActive (true);
					picturesprite_chara2.spriteName = "chara_neo00" ;
					picturesprite_chara_face.spriteName = "chara_neo01" ;
					speak.SetActive (true);		
					speaktext.text = "こんな形でまた出会うなんてな\nゲーセンとか懐かしいよな\nまた一緒に行きたいな…";
					sc.animation.CrossFade("chara_neo@speak");	

				}
				//スピーク文字
				if (js.equipitem[1] == true) {
					
					CHARASTOP();
					charapic2.SetActive (true);	
			
					picturesprite_chara2.spriteName = "chara_neo00" ;
			
					speak.SetActive (true);		
					speaktext.text = "お前なんだよその恰好\nお前ってそういうヤツだったっけ？\nしかし微妙にエロいよなー";
					sc.animation.CrossFade("chara_neo@speak");	
					
	
				}
					//スピーク文字
				if (js.equipitem[2] == true) {
					
					CHARASTOP();
					charapic2.SetActive (true);
					charapic_face.SetActive (true);
				
					picturesprite_chara2.spriteName = "chara_neo00" ;
					picturesprite_chara_face.spriteName = "chara_neo01" ;
					speak.SetActive (true);		
					speaktext.text = "猫か！外にもいたけどあいつら可愛いよな\nどれくらい前から住み着いてんだろな\n[FFFD77]色々と詳しそうなんだけどなー";
					sc.animation.CrossFade("chara_neo@speak");	
					
				}
					//スピーク文字
				if (js.equipitem[3] == true) {
					
					CHARASTOP();					
					charapic2.SetActive (true);	
					
					picturesprite_chara2.spriteName = "chara_neo00" ;
					
					speak.SetActive (true);		
					speaktext.text = "さっきはそいつで起こされたんだったな\n銃か…銃でゾンビを撃つゲームを\nお前と二人でやったけど\nお前本当にゲーム苦手だったよな";
					sc.animation.CrossFade("chara_neo@speak");	
			
				}
					//スピーク文字
				if (js.equipitem[4] == true) {
					
					CHARASTOP();
					charapic2.SetActive (true);	
					
					picturesprite_chara2.spriteName = "chara_neo00" ;

					speak.SetActive (true);		
					speaktext.text = "またおもしろい恰好してんな\nま…状況的には神頼みもしたくなるよな";
					sc.animation.CrossFade("chara_neo@speak");	
		
				}
			}
					
					
			// The four clickable cats share one pattern: clip 8, the chara_cat@speak animation, a
			// hint line when costume slot 2 is equipped and a plain description otherwise. Value 6
			// makes SpeakFalse idle all seven cat objects, including the three that cannot be
			// clicked here.
			if (sc.name == "chara_cat"){
			
				chara_val = 6;
				CHARASTOP();
				speak.SetActive (true);	
				BGMplay(8);//BGM
				//スピーク文字
				if (js.equipitem[2] == true) {
					
					speaktext.text = "また空間がおかしくなってるにゃね\nとりあえず言えることは\n[FFFD77]迷わず行けよ行けばわかるさ\nとにかく進んでみることにゃ";
					sc.animation.CrossFade("chara_cat@speak");	

				}
				else{
					
					speaktext.text = "\n　にゃ～ん…\n　灰色の猫がいる…野良猫だろう";
					sc.animation.CrossFade("chara_cat@speak");	
				}
			}
			
			
			if (sc.name == "chara_cat1"){

				chara_val = 6;
				CHARASTOP();

				speak.SetActive (true);
				BGMplay(8);//BGM
				//スピーク文字
				if (js.equipitem[2] == true) {
					
					speaktext.text = "ま…人生進むのもいいけど\n[FFFD77]たまには立ち止まってみる時も必要かもね\nただ後戻りはしちゃいけないにゃ";
					sc.animation.CrossFade("chara_cat@speak");	

				}
				else{
					
					speaktext.text = "\n　にゃ～ん…\n　黒猫がいる…野良猫だろう";
					sc.animation.CrossFade("chara_cat@speak");	
				}
			}
			
			
			
			if (sc.name == "chara_cat2"){

				chara_val = 6;
				CHARASTOP();

				speak.SetActive (true);	
				BGMplay(8);//BGM
				//スピーク文字
				if (js.equipitem[2] == true) {
					
					speaktext.text = "君たちが来るよりずっと前に\nあの子はここに迷い込んだんだにゃ\nお友達が迎えに来てよかったにゃ";
					sc.animation.CrossFade("chara_cat@speak");	

				}
				else{
					
					speaktext.text = "\n　にゃ～ん…\n　トラ猫がいる…野良猫だろう";
					sc.animation.CrossFade("chara_cat@speak");	
				}
			}

			
			if (sc.name == "chara_cat3"){

				chara_val = 6;
				CHARASTOP();

				speak.SetActive (true);	
				BGMplay(8);//BGM
				//スピーク文字
				if (js.equipitem[2] == true) {
					
					speaktext.text = "おや？この空間が微妙に\nおかしいということに気付いたかにゃ？\nじゃあ後は[FFFD77]じっくり調べてみるにゃ";
					sc.animation.CrossFade("chara_cat@speak");	
					
				}
				else{
					
					speaktext.text = "\n　にゃ～ん…\n　白猫がいる…野良猫だろう";
					sc.animation.CrossFade("chara_cat@speak");	
				}
			}
			
			
				
						

		}


		
				// Runs on every frame that reaches this point, click or not: with costume slot 4
				// equipped, NEXT is hidden and both symbols play simbol_close; otherwise NEXT is
				// shown and they play simbol.
				if (js.equipitem[4] == true) {
					next01off.SetActive (false);

                    simbol.animation.CrossFade("simbol_close");	
                    simbol2.animation.CrossFade("simbol_close");	
                    
				}else{
					next01off.SetActive (true);

                    simbol.animation.CrossFade("simbol");	
                    simbol2.animation.CrossFade("simbol");	

				}
	
	}
	//クリック判定
	public virtual GameObject CLICK()
	{
			// Casts a ray from the main camera through the mouse position and returns the
			// GameObject of the first collider hit within 100 units, or null if none.
			var ray = new Ray();
			var hit = new RaycastHit();
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			return Physics.Raycast(ray, out hit, 100) ? hit.collider.gameObject : null;
	}
	
	
	
	
		
	
	//アイテム以外を動かないようにする
	public virtual void CHARASTOP()
	{
				
				
				//==================
				UIcamera2.GetComponent<puniCon>().enabled = false;
				// Turns off the puniCon component on the item camera and destroys the two objects
				// it holds; SpeakFalse turns the component back on but does not restore those
				// objects.
				UIcamera2.GetComponent<puniCon>().flg = false;      

				MonoBehaviour.Destroy(UIcamera2.GetComponent<puniCon>().insObj);
				MonoBehaviour.Destroy(UIcamera2.GetComponent<puniCon>().insObj2);
				//==================
				
				clickstop.SetActive (true);
				itemselect.SetActive (false);
				giveup_icon.SetActive (false);
				
				action_icon.SetActive (false);
				twitter_icon.SetActive (false);
								
		mainchara.animation.CrossFade("chara_miko@idel");	
	}
	
		/// <summary>
		/// Unity runs this as a coroutine because it returns IEnumerator. Only an object named
		/// chara_miko2 clears the stage: the fade starts at once, the clear screen and clip 6
		/// follow 0.6 s later, and the scene loads 1.4 s after that, 2.0 s after contact.
		/// </summary>
		public IEnumerator OnTriggerEnter(Collider other)
		{     
				
				if (other.gameObject.name =="chara_miko2"){
					ef2=(TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
				ef2.Play(true);
				fadein.SetActive(true);
				CHARASTOP();
				yield return new WaitForSeconds(0.6f);
				stageclear.SetActive (true);
				BGMplay(6);	//GOOD END
				yield return new WaitForSeconds(1.4f);
				
				// The next stage is unlocked before the scene change, so the flag is set even if
				// loading takes a while.
				StageSaveFlag.stage08 = 1;
				Application.LoadLevel("stageselect");
				    
				}
				

			
		
		}
		
		
			
		
		//スピーク消す
	public virtual void SpeakFalse()
	{
		
		// Reverses CHARASTOP: it clears and hides the dialogue and every portrait and item
		// picture, re-enables puniCon and shows the icons again.
		speaktext.text = "";	
		clickstop.SetActive (false);
		UIcamera2.GetComponent<puniCon>().enabled = true;
		
		charapic.SetActive (false);
		charapic2.SetActive (false);
		charapic_face.SetActive (false);
		itempic.SetActive (false);
		itempic_mini.SetActive (false);
		memopic.SetActive (false);
		speak.SetActive (false);
		

		itemselect.SetActive (true);
		giveup_icon.SetActive (true);
		
		action_icon.SetActive (true);
		twitter_icon.SetActive (true);
		
		mainchara.animation.CrossFade("chara_miko@idel");	
			
		// Only the characters recorded in chara_val get an idle cross-fade; at 0 only the main
		// character is reset.
		if (chara_val == 1){	
		chara_taromaru.animation.CrossFade("chara_taromaru@idel");
		}
		if (chara_val == 2){	
		chara_runaru.animation.CrossFade("chara_runaru@idel");
		chara_runaru2.animation.CrossFade("chara_runaru@idel");
		}
		if (chara_val == 3){	
		chara_kaicyo.animation.CrossFade("chara_kaicyo@idel");
		}
		if (chara_val == 4){	
		chara_homare.animation.CrossFade("chara_homare@idel");
		}
		if (chara_val == 5){	
		chara_bucyo.animation.CrossFade("chara_bucyo@idel");
		chara_bucyo2.animation.CrossFade("chara_bucyo@idel");
		}
		if (chara_val == 6){	
		chara_cat.animation.CrossFade("chara_cat@idel");
		chara_cat1.animation.CrossFade("chara_cat@idel");
		chara_cat2.animation.CrossFade("chara_cat@idel");
		chara_cat3.animation.CrossFade("chara_cat@idel");
		chara_cat0.animation.CrossFade("chara_cat@idel");
		chara_cat10.animation.CrossFade("chara_cat@idel");
		chara_cat20.animation.CrossFade("chara_cat@idel");
		}
		if (chara_val == 7){	
		chara_neo.animation.CrossFade("chara_neo@idel");
		}
	}
	public virtual void GiveupSel()
	{
		// Shows the give-up prompt and locks input until GiveupOK or GiveupNG answers it.
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}

	public virtual void GiveupOK()
	{
		BGMplay(0);	
		// Leaves to the stage select without touching any StageSaveFlag value, so nothing is
		// unlocked.
		Application.LoadLevel("stageselect");
	}
	
	public virtual void GiveupNG()
	{
		// Closes the prompt and calls SpeakFalse to restore the controls and icons that GiveupSel
		// hid.
		BGMplay(7);	
		giveup.SetActive(false);
		SpeakFalse();
	}
	
	public virtual void TWT()
	{

		Application.OpenURL ("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL("現在７面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
		
	}
	
	/// <summary>
	/// Each equipped costume slot runs its own timed move: lock input, play a pose, enable that
	/// slot's collider for 0.1 s, return to idle and unlock. For slot 1 that is 0.1 + 0.5 s to the
	/// hit, 0.1 s active, then 0.3 + 0.3 s, 1.3 s in all. The ifs are separate, so several true
	/// flags run one after another.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
		if (js.equipitem[0] == true) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01");	
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive (true);
			// Waking the rigidbody makes the physics step process the collider that was just
			// enabled during its short active window.
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive (false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel");	
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();  //スピーク消す
		}
			if (js.equipitem[1] == true) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@china");	
			yield return new WaitForSeconds(0.5f);
			// The sound for slots 1 to 4 starts at a slot-specific delay that lines up with its
			// pose; slot 5 below plays no sound.
			BGMplay(9);	
			action_col[1].SetActive (true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive (false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel");	
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();  //スピーク消す
		}
			if (js.equipitem[2] == true) {
				CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@cat");	
			yield return new WaitForSeconds(0.1f);
			BGMplay(8);	
			yield return new WaitForSeconds(0.3f);
			action_col[2].SetActive (true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive (false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel");	
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();  //スピーク消す
		}
		if (js.equipitem[3] == true) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@gun");	
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);	
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive (true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive (false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel");	
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();  //スピーク消す
		}
			if (js.equipitem[4] == true) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@god");	
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);	
			yield return new WaitForSeconds(0.2f);
			action_col[4].SetActive (true);
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[4].SetActive (false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel");	
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();  //スピーク消す
		}
			if (js.equipitem[5] == true) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@kime");	
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(0.3f);
			action_col[5].SetActive (true);
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[5].SetActive (false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel");	
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();  //スピーク消す
		}
		
	}
	
	//　audioSourceで　BGM　再生
		public virtual void BGMplay(int BGMno)
	{ 
		// Swaps the clip and restarts, so a new call cuts off whatever audioSource was playing;
		// the sound setting mutes only audioSource2, not this source.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
		

	
	
		//audioSource2で　BGM　再生
		public virtual void BGM2play(int BGMno)
	{ 
		// Same as BGMplay, but it uses BGM2 and audioSource2, so the mute set in Start applies to
		// it.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	

		
	public virtual void Main(){
		
		// Clears the speaker record so that a later SpeakFalse idles only the main character.
		chara_val=0;
		val = 0;
	}	

}
