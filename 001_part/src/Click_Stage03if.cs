/*
 * Runs one puzzle stage. Each mouse click is raycast into the world, and the name of the object
 * hit picks a line of dialogue, a portrait and an animation, while CHARASTOP locks player control
 * until SpeakFalse hands it back. CHANGE swaps control between the chara_miko set and the
 * taro/minami set through change_val, and most handlers read that value to choose which set's
 * cameras, controls and lines apply. Progress lives in js, the Game_item_twin found on aa:
 * gameflag[1] unlocks the chara_neo ending conversations, and the equipitem flags choose which
 * timed ACTION sequences pulse the action_col triggers. The stage ends through one of those
 * conversations or when chara_miko2 or chara_taro2 enters this object's trigger; each path fades
 * in, shows stageclear, sets a StageSaveFlag value and loads stageselect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage03if : MonoBehaviour {
	//BGM
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	//BGM2
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	/// <summary>
	/// Parent object shown or hidden together with audioSource2, according to the sound setting
	/// read in Start.
	/// </summary>
	public GameObject BGMBOX;

	public UILabel speaktext;
	
	public GameObject speak;  
	
	/// <summary>
	/// PassTV shows flame and hides flame02; the chara_neo endings hide flame02 and show flame03
	/// for the first set or flame04 for the second.
	/// </summary>
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	public GameObject flame_tuto1;

	
	
	//chara
	public GameObject chara_miko;
	public GameObject chara_taromaru;
	public GameObject chara_runaru;
	public GameObject chara_kaicyo;
	public GameObject chara_homare;
	public GameObject chara_bucyo;
	public GameObject chara_neo;
	public GameObject chara_miwa;
	public GameObject chara_minami;
	public GameObject chara_cat;
	public GameObject chara_cat1;
	public GameObject chara_cat2;
	public GameObject chara_cat3;
	/// <summary>
	/// Last character spoken to, so SpeakFalse can return it to idle: 0 miko, 1 taromaru, 2 runaru,
	/// 3 kaicyo, 4 homare, 5 bucyo, 6 the four cats, 7 neo, 8 miwa, 9 minami.
	/// </summary>
	public int chara_val; 
	
	//speak
	public int val; 
	//picture
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_item_mini;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara2;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject itempic_mini;
	/// <summary>
	/// charapic and charapic2 are two slots for a body portrait and charapic_face overlays an
	/// expression; SpeakFalse hides all three.
	/// </summary>
	public GameObject charapic;
	public GameObject charapic2;
	public GameObject charapic_face;
	public GameObject mainchara;
	public GameObject shine;
	
	public GameObject stageclear;
	public GameObject stageclear2;
	public GameObject anotheropen;
	
	public GameObject simbol;
	
	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject action_icon;
	/// <summary>
	/// Trigger objects pulsed by ACTION, one per equipitem slot: action_col[i] is switched on for
	/// 0.1 s when equipitem[i] is set.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	public GameObject twitter_icon;
	
	public GameObject UIcamera_miko;
	public GameObject UIcamera_taro;
	public GameObject UIcamera2_miko;
	public GameObject UIcamera2_taro;
	public GameObject clickstop_miko;
	public GameObject clickstop_taro;
	public GameObject itemselect_miko;
	public GameObject itemselect_taro;
	public GameObject miko_set;
	public GameObject taro_set;
	/// <summary>
	/// 0 while the chara_miko set is controlled and 1 while the taro/minami set is; CHANGE flips
	/// it.
	/// </summary>
	public int change_val;
	public GameObject change_icon;
	
	public GameObject iconset;
	public GameObject iconitem;
	public GameObject itemsel;
	public GameObject guest;
	public GameObject action;
	public GameObject cicon;

	public GameObject passbord01;
	public GameObject fadein;
	public GameObject fadein2;
	public TweenAlpha ef2;
	public TweenAlpha ef3;
	
	public GameObject aa;
	/// <summary>
	/// Fetched from aa in Start; its item, equipitem and gameflag arrays are the progress state
	/// this script reads and writes.
	/// </summary>
	public Game_item_twin js;
	
	/// <summary>
	/// Last object hit by CLICK; Update compares its name to choose a response.
	/// </summary>
	public GameObject sc;

	// Use this for initialization
	public void Start () {
		
		// Must run before anything reads js, since Update dereferences it every frame and ACTION
		// on each call.
		js = (Game_item_twin) aa.GetComponent(typeof(Game_item_twin));
		
		// soundONOFF 0 turns the second audio source on and 1 turns it off; any other value leaves
		// the source and BGMBOX as they were set in the scene.
		if(StageSaveFlag.soundONOFF==0){
			BGMBOX.SetActive(true);
			
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF==1){
			audioSource2.mute = true;				
			audioSource2.Stop ();
			BGMBOX.SetActive(false);
		}
		
		
		
		
		// With change_val at 0, CHANGE takes its else branch, hands control to the second set and
		// leaves change_val at 1. CHARASTOP then locks that set for the opening message.
		CHANGE();
		
		CHARASTOP();
		BGMplay(0);
		
		
		// Grants the starting item and equips the first action of each set: slot 0 for the miko
		// branch of ACTION and slot 6 for the other. This gives ACTION something to play in either
		// mode.
		js.item[0] = true;
		js.equipitem[0] = true;
		
		js.equipitem[6] = true;
		
		// Opening clear-condition message; control stays locked until SpeakFalse closes it.
		speak.SetActive(true);			
		speaktext.text = "\n[FFFF00]ステージ03if　クリア条件\n「もう一つの嫌な気配を断とう」";
	}
	
	// Update is called once per frame
	public void Update () {
		
		// These are re-enabled at the start of every frame, so the Sel_col click below hides the
		// cameras only for the rest of the current frame.
		UIcamera2_miko.SetActive(true);
		UIcamera2_taro.SetActive(true);
		
		// Only the frame the left button goes down counts. A click on nothing, or on an object
		// whose branch returns, also skips the checks at the end of Update for that frame.
		if (Input.GetMouseButtonDown (0)) {
			//クリックした場所にあるオブジェクトを探す
			sc = CLICK();
			if ( sc == null ) {
				return;
			}
			else if(sc.name == "Sel_col"){
				UIcamera2_miko.SetActive(false);
				UIcamera2_taro.SetActive(false);
			}else if(sc.name == "plaza2_Beverages+"){
				if(change_val==0){
					BGMplay(0);
					CHARASTOP();		
					speak.SetActive(true);			
					speaktext.text = "\nこれまた古い自動販売機ね\n電源は入ってないみたいね";
				}else{
					BGMplay(0);
					CHARASTOP();		
					speak.SetActive(true);			
					speaktext.text = "この奥から嫌な気配がするっすけど\n進めないみたいっすねぇ…\n別の道を探した方がよさそうっすね";
				}
			}
			else if(sc.name == "gamehouse_Slot"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);			
				speaktext.text = "\n　ルーレットゲームのようだが\n　意味不明な赤文字がかかれている";
				return;
            }else if(sc.name == "gamehouse_Slot2"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);			
				speaktext.text = "\n　ルーレットゲームのようだが\n　意味不明な白文字がかかれている";
				return;
            }else if(sc.name == "gamehouse_Game01"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);			
				speaktext.text = "ノイズに混じって妙な言葉が浮かんでいる\n　[FFFF00]屋外のような屋内のような場所\n　自分の姿が見えなくなる地点を\n　奥へ進もうとしてみろ…";
				return;
            }else if(sc.name == "button"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);	
				if(change_val==0)speaktext.text = "\n錆びついているのかしら\n簡単に動かなそうなボタンね";
				else speaktext.text = "\nボタンがあるっすけど\nたぶん現状どうしようもない気がするっす";
				return;
            }else if(sc.name == "gamehouse_Game02"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);	
				if(change_val==0)speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
				else speaktext.text = "\nあたしこういうゲームはちょっと…\nテーブルゲームは好きっすよ";
				return;
            }else if(sc.name == "gamehouse_TV"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);	
				if(change_val==0)speaktext.text = "\nこれブラウン管テレビだっけ？\n電源は入っていないっぽいわね";
				else speaktext.text = "\nテレビっすか…テレビやビデオに\nまつわるオカルトも多いっすよね";
				return;
            }else if(sc.name == "plaza2_Beverages"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);	
				if(change_val==0)speaktext.text = "\nこれまた古い自動販売機ね\n電源は入ってないみたいね";
				else speaktext.text = "\n喉は渇いてるっすけど\nこんな所の飲み物飲まない方がいいす";
				return;
            }else if(sc.name == "plaza_Board"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);	
				if(change_val==0)speaktext.text = "\n共同掲示板みたいなものかしら\n特に何か書かれてるわけでもないわね";
				else speaktext.text = "\n共同掲示板みたいっすねー\nまぁ今は用事はないっすね";
				return;
            }else if(sc.name == "plaza_Stop"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);	
				if(change_val==0)speaktext.text = "\nしっかりした板で封鎖されているわ\nなんだか先へは進めなさそうよ…";
				else speaktext.text = "\n本来こんなのは乗り越えて\n進みたいんすけどやめた方が良さそうす";
				return;
            }else if(sc.name == "plaza_Busstop"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);
				if(change_val==0)speaktext.text = "\n随分古びたバス停の標識柱ね\n「現在運行は休止しています」だって";	
				else speaktext.text = "\nバス停もあるんすねぇ…\nこの小屋みたいな建物好きっす";	
				return;
				
            }else if(sc.name == "plaza_Poster"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);	
				if(change_val==0)speaktext.text = "\n時代を感じるポスターだわ\nもう何年もそのままなんでしょうね";
				else speaktext.text = "\n古い宣伝媒体って妙に価値が\nついてることとかあるっすよね";
				return;
            }else if(sc.name == "platform_Signboard01"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);	
				if(change_val==0)speaktext.text = "\nすっかり錆びついた駅名標ね…\n「きさらぎ」と書かれているわ";
				else speaktext.text = "\nきさらぎ駅といえば\nオカルトマニアの聖地っすよねー";
				return;
            }else if(sc.name == "platform_Signboard02"){
				CHARASTOP();	
				BGMplay(0);
				speak.SetActive(true);
				if(change_val==0)speaktext.text = "\n随分ボロボロの駅名標ねぇ…\n「きさらぎ駅」ってどこよそれ";
				else speaktext.text = "\nおお！きさらぎ駅だったんすか！\nこれは色々やばい匂いがするっす";				
				return;
				
            }else if(sc.name == "woodbox"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				if(change_val==0)speaktext.text = "\n年季の入った木箱があるわね\n[FFFD77]ちょっとした衝撃で壊れそうだけど？";
				else speaktext.text = "\nぼろっちい木箱っすねー\nミコっちがどうにかしそうっす";
				return;
				
			}else if(sc.name == "PassTV"){
				// Works only for the second set and only until gameflag[1] is set; otherwise the
				// click is ignored without locking control.
				if(change_val==0)return;
				if(js.gameflag[1])return;
				
				
				BGMplay(0);
				CHARASTOP();			
				speak.SetActive(true);
				cicon.SetActive(false);
				flame.SetActive(true);
				flame02.SetActive(false);
				speaktext.text = "\n[FFFF00]　ドッペルシステムを停止させるには\n　パスワードを入力してください";
				// Opens the password board while CHARASTOP keeps the rest of the controls locked.
				passbord01.SetActive(true);
				
			}else if(sc.name == "chara_miko2"){
				// chara_val is set before the mode check, so even the early return leaves
				// SpeakFalse pointed at chara_miko.
				chara_val = 0;
				
				if(change_val==0)return;	
				BGMplay(0);	
				CHARASTOP();	
				charapic2.SetActive(true);
				picturesprite_chara2.spriteName = "chara_miko+00";		
				
				speak.SetActive(true);			
				speaktext.text = "ついてこいって言うなら\n仕方ないからついていくわよ\nなぜかミナミの勘は信頼度高いのよね";
				sc.animation.CrossFade ("chara_miko@speak",0.3f);
				
			}else if(sc.name == "chara_minami"){
				// Only the first set gets a reply here; for the second set the click is ignored,
				// although chara_val is already 9.
				chara_val = 9;
				
				if(change_val==0){
				BGMplay(0);	
				CHARASTOP();
				charapic2.SetActive(true); 
				charapic_face.SetActive(true); 
				picturesprite_chara2.spriteName = "chara_minami00";	
				picturesprite_chara_face.spriteName = "chara_minami01";
				
				speak.SetActive(true);			
				speaktext.text = "たぶんまたパスワードが\n必要になる気がするっす\nどっかで回収してから\nミコっちと奥へ進っすよ！";
				sc.animation.CrossFade ("chara_minami@speak",0.3f);
				}else return;
			}else if(sc.name == "chara_taro2"){
				BGMplay(0);
				chara_val = 1;
				
				if(change_val==0){
				CHARASTOP();	
				charapic.SetActive(true);
				picturesprite_chara.spriteName = "chara_taromaru00";	
				
				speak.SetActive(true);			
				speaktext.text = "ミコちゃん…どこか行くの？\n一人じゃ危ないから\nミナミさんと離れちゃ駄目だよ？\n…本当なら僕が…あ…なんでもないよ";
				sc.animation.CrossFade ("chara_taromaru@speak",0.3f);
				}else{
				CHARASTOP();	
				charapic.SetActive(true);
				charapic_face.SetActive(true); 
				picturesprite_chara.spriteName = "chara_taromaru00";	
				picturesprite_chara_face.spriteName = "chara_taromaru05";	
				
				speak.SetActive(true);			
				speaktext.text = "なんだろう…ここに立ってると\n何か言葉を伝えなきゃいけない気が\n[FFFF00]白い文字のイメージなんだけど\nうーん…これは小さい「ツ」かな？";
				sc.animation.CrossFade ("chara_taromaru@speak",0.3f);
				}
				
			}else if(sc.name == "chara_runaru"){
				BGMplay(0);
				chara_val = 2;
				
				if(change_val==0){
				CHARASTOP();	
				charapic.SetActive(true);
				picturesprite_chara.spriteName = "chara_runaru00";	
				
				speak.SetActive(true);			
				speaktext.text = "ミコちゃん！\nコスプレの力を手に入れたんだね！\n…でもなんだろう今回は\nあっさり終わっちゃう気がするよ";
				sc.animation.CrossFade ("chara_runaru@speak",0.3f);
				}else{
				CHARASTOP();	
				charapic.SetActive(true);
				charapic_face.SetActive(true); 
				picturesprite_chara.spriteName = "chara_runaru00";	
				picturesprite_chara_face.spriteName = "chara_runaru03";	
				
				speak.SetActive(true);			
				speaktext.text = "え？また予知能力的なもの？\nまあいいんじゃないかな…そういうのも\n（存在がチートだからこの子苦手だな）";
				sc.animation.CrossFade ("chara_runaru@speak",0.3f);
				}
				
			}else if(sc.name == "chara_kaicyo"){
				BGMplay(0);
				chara_val = 3;
				
				if(change_val==0){
				CHARASTOP();
				charapic2.SetActive(true); 
				charapic_face.SetActive(true); 
				picturesprite_chara2.spriteName = "chara_kaicyo00";	
				picturesprite_chara_face.spriteName = "chara_kaicyo04";
				
				speak.SetActive(true);			
				speaktext.text = "ふむ…あなたが\nあのレトロゲーム部のミコさんですか\nえ？何今忙しい？あ…はい";
				sc.animation.CrossFade ("chara_kaicyo@speak",0.3f);
				}else{
				CHARASTOP();
				charapic2.SetActive(true); 
				charapic_face.SetActive(true); 
				picturesprite_chara2.spriteName = "chara_kaicyo00";	
				picturesprite_chara_face.spriteName = "chara_kaicyo04";
				
				speak.SetActive(true);			
				speaktext.text = "えっと…あなたは確かオカルト研究会の\n…ミナミ…さんでしたっけ？\nえ？何今忙しい？あ…はい";
				sc.animation.CrossFade ("chara_kaicyo@speak",0.3f);
				}
				
			}else if(sc.name == "chara_homare"){
				BGMplay(0);
				chara_val = 4;
				
				if(change_val==0){
				CHARASTOP();	
				charapic.SetActive(true);
				picturesprite_chara.spriteName = "chara_homare00";	
				
				speak.SetActive(true);			
				speaktext.text = "おお…ミコ君か…\n君たちもここに迷いこんだのか…\n我々も気づいたらここにいてな";
				sc.animation.CrossFade ("chara_homare@speak",0.3f);
				}else{
				CHARASTOP();	
				charapic.SetActive(true);
				charapic_face.SetActive(true); 
				picturesprite_chara.spriteName = "chara_homare00";	
				picturesprite_chara_face.spriteName = "chara_homare03";	
				
				speak.SetActive(true);			
				speaktext.text = "君はオカルト研究会の一年生だな\nこういうのは君たちの領分だろう\n無茶しない程度にこの状況を\nなんとかしてくれると助かる";
				sc.animation.CrossFade ("chara_homare@speak",0.3f);
				}
				
			}else if(sc.name == "chara_bucyo"){
				BGMplay(0);
				chara_val = 5;
				
				if(change_val==0){
				CHARASTOP();	
				charapic.SetActive(true);
				charapic_face.SetActive(true); 
				picturesprite_chara.spriteName = "chara_bucyo00";	
				picturesprite_chara_face.spriteName = "chara_bucyo03";	
				
				speak.SetActive(true);			
				speaktext.text = "おっミコ君らも来とったんか\n生徒会の人たちもおったやろ\n…たぶんまた異変やで困るなー";
				sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}else{
				CHARASTOP();	
				charapic.SetActive(true);
				charapic_face.SetActive(true); 
				picturesprite_chara.spriteName = "chara_bucyo00";	
				picturesprite_chara_face.spriteName = "chara_bucyo01";	
				
				speak.SetActive(true);			
				speaktext.text = "お！オカ研のミナミ君やないか\nどしたん？今日はミカズ…\nオカ研の部長は一緒やないんか？";
				sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				
			}else if(sc.name == "chara_neo"){
				BGMplay(0);
				chara_val = 7;
				
				if(change_val==0){
				// Once gameflag[1] is set, talking to chara_neo starts the ending. val is reset so
				// the first speaknext call shows step 1, and flame03 replaces flame02.
				if(js.gameflag[1]){
					CHARASTOP();			
					speak.SetActive(true);		
					flame03.SetActive(true);
					flame02.SetActive(false);

					val = 0;
					StartCoroutine(speaknext());
					return;
				}else{
				CHARASTOP();	
				charapic2.SetActive(true);
				charapic_face.SetActive(true); 
				picturesprite_chara2.spriteName = "chara_neo00";	
				picturesprite_chara_face.spriteName = "chara_neo03";	
				
				speak.SetActive(true);			
				speaktext.text = "ミコ！まさかこんな形で会えるなんてな\nいいよ私のことは後で…\nなんか大事な用があるんだろ？\n先に済ませてきなよ";
				sc.animation.CrossFade ("chara_neo@speak",0.3f);
				}
				}else{
				// Same ending for the second set, using flame04 and speaknext2.
				if(js.gameflag[1]){
					CHARASTOP();
					speak.SetActive(true);		
					flame04.SetActive(true);
					flame02.SetActive(false);

					val = 0;
					StartCoroutine(speaknext2());
					return;
					
				}else{
				CHARASTOP();	
				charapic2.SetActive(true);
				charapic_face.SetActive(true); 
				picturesprite_chara2.spriteName = "chara_neo00";	
				picturesprite_chara_face.spriteName = "chara_neo04";
					
				speak.SetActive(true);			
				speaktext.text = "うおっ！誰だお前…？\nでも人とあえて少し安心したぜ\n助けてくれないか…\nえ？謎を解けばすべて解決するって？";
				sc.animation.CrossFade ("chara_neo@speak",0.3f);
				}
				}
				
			}
			
			
	
			
	    }
		
		//BGM解除チェック
		if(js.gameflag[1]) simbol.animation.CrossFade("simbol_close",0.3f);
		// Runs every frame except those where a click returned early above; shine is shown only
		// while change_val is not 0.
		if(change_val==0)shine.SetActive(false);
		else shine.SetActive(true);
	}
	
	/// <summary>
	/// Moves the first set's ending on by one line per call. Steps 1 to 5 alternate between miko
	/// and neo, with neo's portrait shown only on neo's lines. Step 6 fades out, shows stageclear,
	/// plays clip 6, sets StageSaveFlag.stageEDif and loads stageselect. Values above 6 only replay
	/// clip 0.
	/// </summary>
	public IEnumerator speaknext () {
		
		// val is 0 when the chara_neo click starts this, so that call shows step 1; each later
		// call moves one step.
		val = val + 1;
		print(val +1);
		BGMplay(0);
		
		if(val==1){
			chara_miko.animation.CrossFade ("chara_miko@speak",0.3f);
			speaktext.text = "シオ！おまたせ！";
		}
		if(val==2){
			charapic2.SetActive(true); 
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo04";

			chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);
			chara_neo.animation.CrossFade ("chara_neo@speak",0.3f);
			speaktext.text = "うおっ！ミコか\n終わったのか？";
		}
		if(val==3){
			charapic2.SetActive(false); 
			charapic_face.SetActive(false);

			chara_miko.animation.CrossFade ("chara_miko@speak",0.3f);
			chara_neo.animation.CrossFade ("chara_neo@idel",0.3f);
			speaktext.text = "んー…そうみたいよ\nよくわからないけどミナミが\nたぶん未然に防いでくれたんだと思う";
		}
		
		if(val==4){
			charapic2.SetActive(true); 
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo01";

			chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);
			chara_neo.animation.CrossFade ("chara_neo@speak",0.3f);
			speaktext.text = "マジかよ…すげぇなそいつ\nじゃ悪いけど外に連れてってくれよ\n一緒に帰ろうぜ！\n話したいことも色々あるし";
		}
		if(val==5){
			charapic2.SetActive(false); 
			charapic_face.SetActive(false);

			chara_miko.animation.CrossFade ("chara_miko@speak",0.3f);
			chara_neo.animation.CrossFade ("chara_neo@idel",0.3f);
			speaktext.text = "そうね…これで異変も解決よ\nミナミには感謝ね！";
		}
		
		
		if(val==6){
			speak.SetActive(false);
			charapic.SetActive(false); 
			charapic_face.SetActive(false);
			
			// The TweenAlpha is fetched from fadein each time and played forward before fadein is
			// activated.
			ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));	 
			ef2.Play(true);			
			fadein.SetActive(true);
			// The yields split the clear sequence: stageclear appears 0.6 s after the fade starts,
			// and the scene loads 2.0 s after it.
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stageEDif = 1;
			Application.LoadLevel("stageselect");
			
		}
		
	}
	
	/// <summary>
	/// Second set's version of the ending, with chara_minami in place of chara_miko. Steps and
	/// timing match speaknext, and it sets the same stageEDif flag.
	/// </summary>
	public IEnumerator speaknext2 () {
		
		val = val + 1;
		print(val +1);
		BGMplay(0);
		
		if(val==1){
			chara_minami.animation.CrossFade ("chara_minami@speak",0.3f);
			speaktext.text = "おっすおっす";
		}
		if(val==2){
			charapic2.SetActive(true); 
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo04";

			chara_minami.animation.CrossFade ("chara_minami@idel",0.3f);
			chara_neo.animation.CrossFade ("chara_neo@speak",0.3f);
			speaktext.text = "うおっ！\nあんたいったい誰なんだ？\nミコの友達…か？";
		}
		if(val==3){
			charapic2.SetActive(false); 
			charapic_face.SetActive(false);

			chara_minami.animation.CrossFade ("chara_minami@speak",0.3f);
			chara_neo.animation.CrossFade ("chara_neo@idel",0.3f);
			speaktext.text = "そっす！ミコっちのマブダチっす\nおねーさんもミコっちのマブダチすね？\nそんな気がビンビンするっすよ";
		}
		
		// Unlike the other neo steps, this one sets only the body portrait and leaves
		// charapic_face as step 2 left it.
		if(val==4){
			charapic2.SetActive(true); 
			picturesprite_chara2.spriteName = "chara_neo00";

			chara_minami.animation.CrossFade ("chara_minami@idel",0.3f);
			chara_neo.animation.CrossFade ("chara_neo@speak",0.3f);
			speaktext.text = "そう…そうだな！\nミコは…私の親友だぜ！";
		}
		if(val==5){
			charapic2.SetActive(false); 
			charapic_face.SetActive(false);

			chara_minami.animation.CrossFade ("chara_minami@speak",0.3f);
			chara_neo.animation.CrossFade ("chara_neo@idel",0.3f);
			speaktext.text = "じゃあおねーさんは\nアタシともマブダチっす\nさぁ皆で一緒に帰るっすよ";
		}
		
		
		if(val==6){
			speak.SetActive(false);
			charapic.SetActive(false); 
			charapic_face.SetActive(false);
			
			ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));	 
			ef2.Play(true);			
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stageEDif = 1;
			Application.LoadLevel("stageselect");
			
		}
		
	}
	
	//クリックした場所にあるオブジェクトを返す
	public GameObject CLICK () {
		// Casts from the main camera through the cursor, up to 100 units, and returns the nearest
		// collider's object, or null on a miss. Camera.main must find a camera tagged MainCamera.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		if(Physics.Raycast(ray, out hit, 100f)) return hit.collider.gameObject;
		return null;
	}
	
	//操作を止める
	public void CHARASTOP () {
		// Locks control: hides the on-screen icons and disables the controller component of the
		// set chosen by change_val. It also destroys that controller's insObj and insObj2, shows
		// the click blocker and hides the item selector.
		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		change_icon.SetActive(false);
		
		if(change_val==0){
		UIcamera2_miko.GetComponent<puniCon>().enabled = false;
		// flg is cleared as well as enabled; SpeakFalse re-enables the component but does not set
		// flg again.
		UIcamera2_miko.GetComponent<puniCon>().flg = false;
		Destroy(UIcamera2_miko.GetComponent<puniCon>().insObj );
		Destroy(UIcamera2_miko.GetComponent<puniCon>().insObj2 );
		clickstop_miko.SetActive(true);
		itemselect_miko.SetActive(false);
		chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);
		}else{
		UIcamera2_taro.GetComponent<puniCon_minami>().enabled = false;
		UIcamera2_taro.GetComponent<puniCon_minami>().flg = false;
		Destroy(UIcamera2_taro.GetComponent<puniCon_minami>().insObj );
		Destroy(UIcamera2_taro.GetComponent<puniCon_minami>().insObj2 );
		clickstop_taro.SetActive(true);
		itemselect_taro.SetActive(false);
		chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);
		}
	}
	
	/// <summary>
	/// Returning IEnumerator lets Unity run this trigger message as a coroutine. When chara_miko2
	/// or chara_taro2 enters, the same 0.6 s plus 1.4 s clear sequence runs and
	/// StageSaveFlag.stage10 is set to 1 before stageselect loads.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other) {
		if(other.gameObject.name=="chara_miko2"){
			ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));	 
			ef2.Play(true);			
			fadein.SetActive(true);
			
			
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage10=1;
			Application.LoadLevel("stageselect");
		}
		if(other.gameObject.name=="chara_taro2"){
			ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));	 
			ef2.Play(true);			
			fadein.SetActive(true);
			
			
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage10=1;
			Application.LoadLevel("stageselect");
		}
	
	
	}
	
	/// <summary>
	/// Closes the dialogue and every picture panel, brings the icons back, and unlocks the
	/// controller and item selector for the set in change_val. ACTION calls it at the end of each
	/// sequence, and GiveupNG calls it too.
	/// </summary>
	public void SpeakFalse () {	
		speaktext.text = string.Empty;
		charapic.SetActive(false);
		charapic2.SetActive(false); 
		charapic_face.SetActive(false); 
		itempic.SetActive(false);		
		itempic_mini.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false); 
		
		giveup_icon.SetActive(true);
		action_icon.SetActive(true);
		twitter_icon.SetActive(true);
		change_icon.SetActive(true);
		iconitem.SetActive(true);
		
		if(change_val==0){
		clickstop_miko.SetActive(false);
		UIcamera2_miko.GetComponent<puniCon>().enabled = true;
		itemselect_miko.SetActive(true);
		chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);
		}else{
		clickstop_taro.SetActive(false);
		UIcamera2_taro.GetComponent<puniCon_minami>().enabled = true;
		itemselect_taro.SetActive(true);
		chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);
		}
		
		
		// chara_val changes only on character clicks, so after an object click it still names the
		// last character spoken to.
		if(chara_val==0)chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);
		if(chara_val==1)chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);
		if(chara_val==2)chara_runaru.animation.CrossFade ("chara_runaru@idel",0.3f);
		if(chara_val==3)chara_kaicyo.animation.CrossFade ("chara_kaicyo@idel",0.3f);
		if(chara_val==4)chara_homare.animation.CrossFade ("chara_homare@idel",0.3f);
		if(chara_val==5)chara_bucyo.animation.CrossFade ("chara_bucyo@idel",0.3f);
		if(chara_val==6){
			chara_cat.animation.CrossFade ("chara_cat@idel",0.3f);
			chara_cat1.animation.CrossFade ("chara_cat@idel",0.3f);
			chara_cat2.animation.CrossFade ("chara_cat@idel",0.3f);
			chara_cat3.animation.CrossFade ("chara_cat@idel",0.3f);
		}
		if(chara_val==7)chara_neo.animation.CrossFade ("chara_neo@idel",0.3f);
		// chara_miwa is sent a clip named for taromaru.
		if(chara_val==8)chara_miwa.animation.CrossFade ("chara_taromaru@sit",0.3f);
		if(chara_val==9)chara_minami.animation.CrossFade ("chara_minami@idel",0.3f);
	}
	
	/// <summary>
	/// Shows the give-up dialog and locks control; GiveupOK leaves the stage and GiveupNG restores
	/// control.
	/// </summary>
	public void GiveupSel () {	
	
		BGMplay(0);
		
		giveup.SetActive(true);
		CHARASTOP();
	}
	
	/// <summary>
	/// Returns to stageselect without setting any StageSaveFlag value.
	/// </summary>
	public void GiveupOK () {	
	BGMplay(0);
	Application.LoadLevel("stageselect");
	}
	
	/// <summary>
	/// Plays clip 7, hides the dialog and restores control through SpeakFalse.
	/// </summary>
	public void GiveupNG () {
		BGMplay(7);
		
		giveup.SetActive(false);
		SpeakFalse();
	}
	
	//Twitter
	
	public void TWT () 
	{
		// Opens a share page in the browser; EscapeURL percent-encodes the Japanese message so it
		// can sit in the query string.
		Application.OpenURL("http://twitter.com/share?url=http://maker.example/regebu_app.htm&text="
							+ WWW.EscapeURL("現在３面if攻略中！ コスプレ系脱出ゲーム「れげぶ！続」") + "");
	}
	
	//Charchange
	public void CHANGE()
	{	
	// Toggles control between the two sets. The set being left gets a kinematic rigidbody, a
	// cleared flg, its insObj objects destroyed and an idle animation, while the other set's UI
	// groups are turned on. For example, change_val 1 becomes 0 and chara_miko becomes
	// non-kinematic.
	if(change_val==1){
		itemselect_taro.SetActive(false);	
		itemselect_miko.SetActive(true);		
		// A kinematic rigidbody is not moved by physics, so only the controlled character responds
		// to forces.
		chara_minami.rigidbody.isKinematic = true;
		chara_miko.rigidbody.isKinematic = false;

		// This uses the UIcamera_taro and UIcamera_miko objects, whereas CHARASTOP and SpeakFalse
		// use the UIcamera2 objects.
		UIcamera_taro.GetComponent<puniCon_minami>().flg = false;
		Destroy(UIcamera_taro.GetComponent<puniCon_minami>().insObj );
		Destroy(UIcamera_taro.GetComponent<puniCon_minami>().insObj2 );

		chara_minami.animation.CrossFade ("chara_minami@idel",0.3f);
			
		itemsel.SetActive(true);
		guest.SetActive(false);
		action.SetActive(true);
		taro_set.SetActive(false);
		miko_set.SetActive(true);
		change_val=0;
	}else{
		itemselect_taro.SetActive(true);	
		itemselect_miko.SetActive(false);
		chara_minami.rigidbody.isKinematic = false;	
		 
		 
		chara_miko.rigidbody.isKinematic = true;
		UIcamera_miko.GetComponent<puniCon>().flg = false;
		Destroy(UIcamera_miko.GetComponent<puniCon>().insObj );
		Destroy(UIcamera_miko.GetComponent<puniCon>().insObj2 );

		chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);
			
		itemsel.SetActive(false);
		guest.SetActive(true);
		action.SetActive(false);
		miko_set.SetActive(false);
		taro_set.SetActive(true);
		change_val=1;
	}
	}
	
	//警告表示
	public IEnumerator  ANOTHER() {
		
		// Shows anotheropen for 3 seconds with clip 5 and then hides it; the wait works only when
		// started with StartCoroutine.
		BGMplay(5);
		anotheropen.SetActive(true);
		yield return new WaitForSeconds(3);
		anotheropen.SetActive(false);
		
	}
	
	//アクション
	public  IEnumerator ACTION() {
		
		// Plays the action for each equipped slot of the current set: slots 0 to 5 for change_val
		// 0 and 6 to 11 otherwise. The ifs are not exclusive, so several equipped slots play one
		// after another.
		if(change_val==0){//ミコ
			
		if( js.equipitem[0] )//動く
		{	
			// Each sequence locks control, plays the pose, then switches on action_col for 0.1 s
			// with its rigidbody woken so trigger contacts register. It then returns to idle and
			// calls SpeakFalse; slot 0 takes 0.1+0.5+0.1+0.3+0.3 = 1.3 s.
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_miko.animation.CrossFade ("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive(true);	
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);			
			chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		if(js.equipitem[1] )//叫ぶ
		{	
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_miko.animation.CrossFade ("chara_miko@china",0.3f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(9);
			action_col[1].SetActive(true);	
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.3f);			
			chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
	
		
		if(js.equipitem[2] )//糸
		{
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_miko.animation.CrossFade ("chara_miko@cat",0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(8);
			yield return new WaitForSeconds(0.3f);
			action_col[2].SetActive(true);	
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);			
			chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		if(js.equipitem[3] )//拳銃
		{
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_miko.animation.CrossFade ("chara_miko@gun",0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(true);	
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);			
			chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		if(js.equipitem[4] )//UI
		{
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_miko.animation.CrossFade ("chara_miko@god",0.3f);
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);
			yield return new WaitForSeconds(0.2f);
			action_col[4].SetActive(true);	
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[4].SetActive(false);
			yield return new WaitForSeconds(0.6f);			
			chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		// Slot 5 plays no sound clip. Its waits of 0.1 s and 0.3 s give the same 0.4 s lead-in
		// that slots 2 to 4 have before their action_col is enabled.
		if(js.equipitem[5] )//テレパシー
		{
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_miko.animation.CrossFade ("chara_miko@kime",0.3f);
			yield return new WaitForSeconds(0.1f);
			
			yield return new WaitForSeconds(0.3f);
			action_col[5].SetActive(true);	
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[5].SetActive(false);
			yield return new WaitForSeconds(0.6f);			
			chara_miko.animation.CrossFade ("chara_miko@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		}else{
		
		//------------------
		if(js.equipitem[6] )//考える
		{
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			// The second set's first action runs on chara_taromaru with a clip named for
			// chara_miko.
			chara_taromaru.animation.CrossFade ("chara_miko@think",0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col[6].SetActive(true);	
			action_col[6].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[6].SetActive(false);
			yield return new WaitForSeconds(0.3f);			
			chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		if(js.equipitem[7] )//走る
		{	
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_taromaru.animation.CrossFade ("chara_taro@docter",0.3f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(1);
			action_col[7].SetActive(true);	
			action_col[7].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[7].SetActive(false);
			yield return new WaitForSeconds(0.3f);			
			chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
	
		
		if(js.equipitem[8] )//お金
		{	
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_taromaru.animation.CrossFade ("chara_taro@money",0.3f);
			yield return new WaitForSeconds(0.4f);
			BGMplay(12);
			action_col[8].SetActive(true);	
			action_col[8].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[8].SetActive(false);
			yield return new WaitForSeconds(0.6f);			
			chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		if(js.equipitem[9] )//牛乳
		{
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_taromaru.animation.CrossFade ("chara_taro@waiter",0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(13);
			yield return new WaitForSeconds(0.3f);
			action_col[9].SetActive(true);	
			action_col[9].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[9].SetActive(false);
			yield return new WaitForSeconds(0.6f);			
			chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		if(js.equipitem[10] )//ガード
		{
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_taromaru.animation.CrossFade ("chara_taro@guard",0.3f);
			// Here the sound starts together with the pose, before the 0.4 s wait, unlike the
			// other slots.
			BGMplay(14);
			yield return new WaitForSeconds(0.4f);
			action_col[10].SetActive(true);	
			action_col[10].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[10].SetActive(false);
			yield return new WaitForSeconds(0.6f);			
			chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		if(js.equipitem[11] )//ジャンプ
		{
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			chara_taromaru.animation.CrossFade ("chara_taro@jump",0.3f);
			yield return new WaitForSeconds(0.4f);
			BGMplay(15);
			action_col[11].SetActive(true);	
			action_col[11].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);		
			action_col[11].SetActive(false);
			yield return new WaitForSeconds(0.6f);			
			chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);		
			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		//------------------
		
		}
	}
	
	/// <summary>
	/// Replaces audioSource's clip and restarts it, cutting off any clip still playing; BGMno must
	/// be a valid index into BGM, or the array access throws.
	/// </summary>
	public  void BGMplay(int BGMno){
		//ずっとBGM
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	//
	public  void BGM2play(int BGMno){
		//ずっとBGM		
		audioSource2.clip = BGM2[BGMno];
		// Same pattern for audioSource2 and the BGM2 table.
		audioSource2.Play();
	}
	
	/// <summary>
	/// Resets chara_val, val and change_val to 0 without touching any scene object, so the active
	/// set's cameras and UI may no longer match change_val.
	/// </summary>
	public void Main(){
		chara_val=0;
		val=0;
		change_val=0;
	}
}
