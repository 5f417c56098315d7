using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_StageEX2 : MonoBehaviour {

	/// <summary>
	/// Clips played on audioSource through BGMplay. Unity replaces the size 6 here with the
	/// serialized size set in the scene. Calls in this class use indices up to 12, so the assigned
	/// array needs at least 13 entries.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, used through BGM2play. Start only plays or stops whatever clip
	/// audioSource2 already holds.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	
	public UILabel speaktext;
	public GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame_tuto1;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject chara_miko;
	public GameObject chara_taromaru;
	public GameObject chara_bucyo;
	public GameObject chara_runaru;
	public GameObject chara_kaicyo;
	public GameObject chara_homare;
	public GameObject chara_neo;
	public GameObject chara_miwa;
	public GameObject chara_minami;
	public GameObject chara_cat;
	public GameObject chara_cat1;
	public GameObject chara_cat2;
	public GameObject chara_cat3;
	/// <summary>
	/// Records which character spoke last, so SpeakFalse can return that character to its resting
	/// animation. 0 is the mirror Miko, 1 to 5 and 7 to 9 are the friends, and 6 covers any of the
	/// four cats.
	/// </summary>
	public int chara_val;
	/// <summary>
	/// Step counter of the mirror Miko dialogue. It is set to 0 just before the first speaknext
	/// call, so the first step shown is 1.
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
	public GameObject itempic_get;
	public GameObject itempic_get2;
	public GameObject charapic;
	public GameObject charapic2;
	public GameObject charapic_face;
	
	public GameObject clickstop;
	public GameObject mainchara;
	
	public GameObject itemselect;
	public GameObject dark;
	public GameObject book;
	public GameObject book2;
	public GameObject bookbox;
	public GameObject drinkbox;
	public GameObject nextoff;
	public GameObject nextoff2;
	public GameObject stageclear;
	public GameObject stageclear2;
	public GameObject anotheropen;
	public GameObject simbol;

	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject action_icon;
	/// <summary>
	/// One hit collider per equipped item slot. ACTION switches each on for 0.1 seconds.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	public GameObject twitter_icon;
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject aa;
	/// <summary>
	/// Shared flag holder fetched from aa in Start. Its gameflag, item and equipitem arrays drive
	/// every branch in this class.
	/// </summary>
	public Game_item_miko js;
	/// <summary>
	/// The object CLICK last hit, or null when the ray hit nothing.
	/// </summary>
	public GameObject sc;

	public void Start () {
		// This must run before anything touches js, because Update, the trigger handler and ACTION
		// all dereference it without a check.
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
		
		// soundONOFF is a global setting. 0 plays the music and shows BGMBOX; 1 mutes, stops and
		// hides it. Any other value leaves the audio as the scene starts.
		if(StageSaveFlag.soundONOFF == 0){
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}
		
		// The stage goal is shown at once, so CHARASTOP locks the HUD until the player dismisses
		// the text through SpeakFalse.
		CHARASTOP();
		BGMplay(0);
		// Item slots 0 to 4 are marked as held on entry, so the five items are usable in this
		// stage without being collected.
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		js.item[3] = true;
		js.item[4] = true;
		
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージEX　クリア条件\n「みんなを見つけて脱出しよう」";
	}
	
	public void Update(){
		// UIcamera2 is re-enabled every frame, so the Sel_col case below hides it only until the
		// next frame.
		UIcamera2.SetActive(true);
		if(Input.GetMouseButtonDown(0))
		{
			// Only a left-button press raycasts. Frames without a press go straight to the
			// completion checks at the end.
			sc = CLICK ();
			// A click that hits no collider returns here. The completion checks are skipped for
			// that frame and run again on the next one.
			if(sc){
				if(sc.name== "Sel_col"){
					UIcamera2.SetActive(false);
				}
				// Each book pickup hides the scene book, shows its item icon and sets its own
				// flag: 11 for the first book, 12 for the second.
				if(sc.name== "station_Book01"){
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n　本が落ちているわね…\n　一応回収しておこうかしら";
					itempic_get.SetActive(true);
					book.SetActive(false);
					js.gameflag[11] = true;
					return;
				}
				if(sc.name== "station_Book02"){
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n　本が落ちているわね…\n　一応回収しておこうかしら";
					itempic_get2.SetActive(true);
					book2.SetActive(false);
					js.gameflag[12] = true;
					return;
				}
				// The bookstand has three states. Flag 13 means the books are already shelved;
				// flags 11 and 12 together shelve them; with neither 13 nor 11 set, it hints that
				// a book is missing. With flag 11 set but not 12, no branch fires and the click
				// passes on with no message.
				if(sc.name== "office_bookstand"){
					if(js.gameflag[13]){
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "\n滅茶苦茶な構図ね…\nまあ別にいいけど";
						return;
					}else if(js.gameflag[11]){
						if(js.gameflag[12]){
							CHARASTOP();
							BGMplay(5);
							speak.SetActive(true);
							speaktext.text = "\n　空いている隙間に\n　回収した本を挿しこんでみた";
							// The shelf slides to a fixed world position over 3 seconds. Flags 11
							// and 12 are then cleared and flag 13 set, so the book icons go away
							// and later clicks take the first branch.
							iTween.MoveTo(bookbox,new Vector3(-17.215f,-0.02f,0.845f),3.0f);
							itempic_get.SetActive(false);
							itempic_get2.SetActive(false);
							js.gameflag[13] = true;
							js.gameflag[11] = false;
							js.gameflag[12] = false;
							return;
						}
					}else{
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "\n色々な本が入っているみたいね…\n[FFFD77]本が欠けている箇所があるわ";
						return;
					}
				}
				// Before flag 15, the mirror Miko swaps the speech frame to flame03 and starts the
				// multi-step speaknext dialogue. After flag 15 she shows a single parting line.
				// That branch has no return, so the remaining name checks still run but none of
				// them matches.
				if(sc.name== "chara_miko"){
					BGMplay(0);
					chara_val = 0;
					if(js.gameflag[15]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName =  "chara_miko00";
						picturesprite_chara_face.spriteName =  "chara_miko01";
						speak.SetActive(true);
						speaktext.text = "さあもう行きなさいよ\nまた会えるといいわね\nいや…会えない方がいいのかしら";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						CHARASTOP();
						speak.SetActive(true);
						
						flame03.SetActive(true);
						flame02.SetActive(false);
						
						val = 0;
						speaknext ();
						return;
					}
				}
				// Each friend branch follows the same pattern. The first click sets that friend's
				// found flag (1 to 5, 7 to 9) and shows a rescue line; once flag 10 is set, an
				// after-clear line appears instead. charapic or charapic2 is chosen per character,
				// and chara_val records who spoke.
				if(sc.name== "chara_taro2"){
					BGMplay(0);
					chara_val = 1;
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					if(js.gameflag[10]){
						picturesprite_chara.spriteName =  "chara_taromaru00";
						picturesprite_chara_face.spriteName =  "chara_taromaru01";
						speak.SetActive(true);
						speaktext.text = "あ…闇が晴れた\nこれで今回の謎も解決だね！\n…って…僕はどうやって降りれば…";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						picturesprite_chara.spriteName =  "chara_taromaru00";
						picturesprite_chara_face.spriteName =  "chara_taromaru03";
						speak.SetActive(true);
						speaktext.text = "あ…ミコちゃん\n見つけてくれてありがとう\n…にしてもなんでこんなとこに？\n怖いよー";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
						js.gameflag[1] = true;
					}
				}
				if(sc.name== "chara_runaru"){
					BGMplay(0);
					chara_val = 2;
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					if(js.gameflag[10]){
						picturesprite_chara.spriteName =  "chara_runaru00";
						picturesprite_chara_face.spriteName =  "chara_runaru01";
						speak.SetActive(true);
						speaktext.text = "それにしても私たちも\nよく呪いに襲われるよね\n呪いにでも好かれてるのかな\nだったら面白いけど怖いね";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						picturesprite_chara.spriteName =  "chara_runaru00";
						picturesprite_chara_face.spriteName =  "chara_runaru03";
						speak.SetActive(true);
						speaktext.text = "あいたたたた…\n木の上から落ちてくるなんて…\nリアルだったら大怪我だよ…なんてね\nでも見つけてくれてありがとう";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
						js.gameflag[2] = true;
					}
				}
				if(sc.name== "chara_kaicyo"){
					BGMplay(0);
					chara_val = 3;
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					if(js.gameflag[10]){
						picturesprite_chara2.spriteName =  "chara_kaicyo00";
						picturesprite_chara_face.spriteName =  "chara_kaicyo01";
						speak.SetActive(true);
						speaktext.text = "はぁ…早く帰りたい…\nまぁでも…後学のためと思っておきますか";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						picturesprite_chara2.spriteName =  "chara_kaicyo00";
						picturesprite_chara_face.spriteName =  "chara_kaicyo03";
						speak.SetActive(true);
						speaktext.text = "我ながら酷い所にいるものだと思います\nまぁ…見つけていただいて感謝です";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
						js.gameflag[3] = true;
					}
				}
				if(sc.name== "chara_homare"){
					BGMplay(0);
					chara_val = 4;
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					if(js.gameflag[10]){
						picturesprite_chara.spriteName =  "chara_homare00";
						picturesprite_chara_face.spriteName =  "chara_homare01";
						speak.SetActive(true);
						speaktext.text = "仲間意識…いや友情？\nまぁなんにしろ君たちは\nいい絆で結ばれているようだな";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						picturesprite_chara.spriteName =  "chara_homare00";
						picturesprite_chara_face.spriteName =  "chara_homare03";
						speak.SetActive(true);
						speaktext.text = "むぅ…かたじけない\n見つけてもらって助かる\n…にしても私はまたどこにいるんだ？";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
						js.gameflag[4] = true;
					}
				}
				if(sc.name== "chara_bucyo"){
					BGMplay(0);
					chara_val = 5;
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					if(js.gameflag[10]){
						picturesprite_chara.spriteName =  "chara_bucyo00";
						picturesprite_chara_face.spriteName =  "chara_bucyo01";
						speak.SetActive(true);
						speaktext.text = "まあ自分で隠れたわけやなくて\nこれも呪いの一種なんやろうけど\nこういうアナログな遊びもええな";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						picturesprite_chara.spriteName =  "chara_bucyo00";
						picturesprite_chara_face.spriteName =  "chara_bucyo03";
						speak.SetActive(true);
						speaktext.text = "おっ…見つけてくれたんか\nいやー…なんというか隠れてた\n場所も地味やねんな…俺は";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
						js.gameflag[5] = true;
					}
				}
				
				if(sc.name== "chara_neo"){
					BGMplay(0);
					chara_val = 7;
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					if(js.gameflag[10]){
						picturesprite_chara2.spriteName =  "chara_neo00";
						picturesprite_chara_face.spriteName =  "chara_neo01";
						speak.SetActive(true);
						speaktext.text = "あーあ…私もミコんとこ転校してぇな\n…嘘だよ嘘！\nでもまた近いうちに遊びに行くぜ";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						picturesprite_chara2.spriteName =  "chara_neo00";
						picturesprite_chara_face.spriteName =  "chara_neo03";
						speak.SetActive(true);
						speaktext.text = "おおお？ミコじゃねぇか\nそっか…見つけてくれてありがとな\n皆見つけてはやく帰ろうぜ";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
						js.gameflag[7] = true;
					}
				}
				if(sc.name== "chara_miwa"){
					BGMplay(0);
					chara_val = 8;
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					if(js.gameflag[10]){
						picturesprite_chara.spriteName =  "chara_miwa00";
						picturesprite_chara_face.spriteName =  "chara_miwa01";
						speak.SetActive(true);
						speaktext.text = "これはこれで落ち着くんですよね\nなんか匂いますけど…\nしかし今回も異変楽しかったですね\nまた何か起きませんかねぇ";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						picturesprite_chara.spriteName =  "chara_miwa00";
						picturesprite_chara_face.spriteName =  "chara_miwa03";
						speak.SetActive(true);
						speaktext.text = "ふひひひひ…なんでこんな所にィ\n狭い所も暗い所も苦手なのにぃぃぃ…\n見つけてくれてありがとうございます\n早く皆さんを見つけてください";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
						js.gameflag[8] = true;
					}
				}
				if(sc.name== "chara_minami"){
					BGMplay(0);
					chara_val = 9;
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					if(js.gameflag[10]){
						picturesprite_chara2.spriteName =  "chara_minami00";
						picturesprite_chara_face.spriteName =  "chara_minami03";
						speak.SetActive(true);
						speaktext.text = "私も本編に関わりたいっす！\nえ？未然に事件を防いじゃうからダメ？\nそ…そんな～";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
					}else{
						picturesprite_chara2.spriteName =  "chara_minami00";
						picturesprite_chara_face.spriteName =  "chara_minami01";
						speak.SetActive(true);
						speaktext.text = "わぁい！ミコちゃんが迎えに\n来てくれるって信じてたっすよ！\n他の人も見つけてあげて欲しいっす！";
						sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
						js.gameflag[9] = true;
					}
				}
				// The cats give a hint only while equipitem[2] is set; otherwise they give a plain
				// description. All four share chara_val 6, so SpeakFalse resets every cat's
				// animation at once.
				if(sc.name== "chara_cat"){
					chara_val = 6;
					CHARASTOP();
					speak.SetActive(true);
					BGMplay(8);
					if(js.equipitem[2]){
						speaktext.text = "ＥＸステージは本編とは何の関係も\nにゃいのであしからず…\nでも本編で解いた謎はヒントに\nなるかもしれにゃいよ？";
						sc.animation.CrossFade("chara_cat@speak",0.3f);
					}else{
						speaktext.text = "\n　にゃ～ん…\n　灰色の猫がいる…野良猫だろう";
						sc.animation.CrossFade("chara_cat@speak",0.3f);
					}
				}
				if(sc.name== "chara_cat1"){
					chara_val = 6;
					CHARASTOP();
					speak.SetActive(true);
					BGMplay(8);
					if(js.equipitem[2]){
						speaktext.text = "隠れてる皆を探してるんにゃね\n隠れてる人を全員見つけられた時\n闇は晴れて結界が解けるみたいにゃ";
						sc.animation.CrossFade("chara_cat@speak",0.3f);
					}else{
						speaktext.text = "\n　にゃ～ん…\n　黒猫がいる…野良猫だろう";
						sc.animation.CrossFade("chara_cat@speak",0.3f);
					}
				}
				if(sc.name== "chara_cat2"){
					chara_val = 6;
					CHARASTOP();
					speak.SetActive(true);
					BGMplay(8);
					if(js.equipitem[2]){
						speaktext.text = "本編にはＥＤが６つあるのにゃ\nステージ１２でＥＤＡとＢに分岐\nステージ８にそれぞれＢＡＤＥＤ\nといったところにゃ…";
						sc.animation.CrossFade("chara_cat@speak",0.3f);
					}else{
						speaktext.text = "\n　にゃ～ん…\n　トラ猫がいる…野良猫だろう";
						sc.animation.CrossFade("chara_cat@speak",0.3f);
					}
				}
				if(sc.name== "chara_cat3"){
					chara_val = 6;
					CHARASTOP();
					speak.SetActive(true);
					BGMplay(8);
					if(js.equipitem[2]){
						speaktext.text = "「続」ってついてるから分かると思うけど\nこのゲームには前作があるのにゃ\nやってくれたかにゃ？\n詳しくは「れげぶ！」で検索にゃ";
						sc.animation.CrossFade("chara_cat@speak",0.3f);
					}else{
						speaktext.text = "\n　にゃ～ん…\n　白猫がいる…野良猫だろう";
						sc.animation.CrossFade("chara_cat@speak",0.3f);
					}
				}
			}else{
				return;
			}
		}
		// This test covers the eight friend flags and skips flag 6. Once all eight hold, the
		// darkness, the symbol and the blocker are hidden, and flag 10 switches every friend to
		// the after-clear dialogue. Because the flags stay set, this block runs again on each
		// later frame.
		if(js.gameflag[1] && js.gameflag[2] && js.gameflag[3] && js.gameflag[4] 
			&& js.gameflag[5] && js.gameflag[7] && js.gameflag[8] && js.gameflag[9]){
			dark.SetActive(false);
			simbol.SetActive(false);
			nextoff.SetActive(false);
			js.gameflag[10] = true;
		}
		// This needs all five saved story results plus flag 10. The drink box then slides aside
		// over 3 seconds and nextoff2 is hidden.
		if(StageSaveFlag.stageEDif == 1 
		&& StageSaveFlag.stageBAD01 == 1 && StageSaveFlag.stageBAD02 == 1 
		&& StageSaveFlag.stageED01 == 1 && StageSaveFlag.stageED02 == 1 
		&& js.gameflag[10]){
			iTween.MoveTo(drinkbox,new Vector3(57.37f,0,2.68f),3.0f);
			nextoff2.SetActive(false);
		}
	}
	
	/// <summary>
	/// Casts a ray from the main camera through the mouse position. It returns the GameObject of
	/// the first collider within 100 units, or null on a miss.
	/// </summary>
	public GameObject CLICK ()
	{
		Ray ray = new Ray();
		RaycastHit hit = new RaycastHit();
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray ,out hit, 100)) {
			return hit.collider.gameObject;
		}
		return null;
	}
	
	/// <summary>
	/// Locks the player in place. It disables the puniCon controller, clears its flg, destroys its
	/// two spawned objects, shows the clickstop blocker, hides the HUD icons and returns the
	/// heroine to idle. Every conversation and action calls this first, and SpeakFalse undoes most
	/// of it.
	/// </summary>
	public void CHARASTOP (){
		(UIcamera2.GetComponent(typeof(puniCon)) as puniCon).enabled = false;
		(UIcamera2.GetComponent(typeof(puniCon)) as puniCon).flg = false;
		Destroy ((UIcamera2.GetComponent(typeof(puniCon))as puniCon).insObj);
		Destroy ((UIcamera2.GetComponent(typeof(puniCon))as puniCon).insObj2);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
	}

	/// <summary>
	/// Unity runs this trigger handler as a coroutine because it returns IEnumerator, and only the
	/// collider named chara_miko2 ends the stage. With flag 15 set, it shows the second clear
	/// screen, plays clip 12 and waits 6.5 seconds. Otherwise it shows the normal clear screen,
	/// plays clip 6 and waits 1.4 seconds. Both paths then load stageselect.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if(other.gameObject.name == "chara_miko2"){
			if(js.gameflag[15]){
				ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
				// The fade starts first, and the 0.6 second wait lets it cover the screen before
				// the clear panel appears.
				ef2.Play(true);
				fadein.SetActive(true);
				CHARASTOP();
				yield return new WaitForSeconds(0.6f);
				BGMBOX.SetActive(false);
				stageclear2.SetActive(true);
				BGMplay(12);
				yield return new WaitForSeconds(6.5f);
				Application.LoadLevel("stageselect");
			}else{
				ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
				ef2.Play(true);
				fadein.SetActive(true);
				CHARASTOP();
				yield return new WaitForSeconds(0.6f);
				stageclear.SetActive(true);
				BGMplay(6);
				yield return new WaitForSeconds(1.4f);
				Application.LoadLevel("stageselect");
			}
		}
	}

	/// <summary>
	/// Each call advances the mirror dialogue one step: val goes up by one, and the matching case
	/// sets the text and the animations. Odd steps hide charapic and animate the heroine speaking.
	/// Even steps show the mirror Miko's portrait and her speaking pose. For val above 10 only the
	/// sound plays.
	/// </summary>
	public void speaknext ()
	{
		val = val + 1;
		// Writes val plus one to the console, so the first call logs 2.
		print(val+1);
		BGMplay(0);
		// These checks are separate ifs rather than else-ifs, but only one can match any given
		// val.
		if(val == 1){
			mainchara.animation.CrossFade("chara_miko@action01",0.3f);
			speaktext.text = "うわっ…私？";
		}if(val == 2){
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_miko00";
			chara_miko.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			speaktext.text = "へぇ…すべての謎を解き明かして\nその上この部屋に気づくなんて\nアンタ…凄いじゃない！";
		}if(val == 3){
			charapic.SetActive(false);
			mainchara.animation.CrossFade("chara_miko@speak",0.3f);
			chara_miko.animation.CrossFade("chara_taromaru@sitdown",0.3f);
			speaktext.text = "あんた…私よね？\nなんか異様にでかいけど…\nパンツ見えるからやめてくんない？";
		}if(val == 4){
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_miko00";
			chara_miko.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			speaktext.text = "そりゃ悪かったわね…\nまぁ私は私…アンタ自身よ\n素直になれないアンタの内面…\n潜在意識とでもいうのかしら";
		}if(val == 5){
			charapic.SetActive(false);
			mainchara.animation.CrossFade("chara_miko@speak",0.3f);
			chara_miko.animation.CrossFade("chara_taromaru@sitdown",0.3f);
			speaktext.text = "ふーん…まあ色々起こったから\n流石にそこまで驚かないけど…\nにしてもアンタ少し消えかかってない？";
		}if(val == 6){
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_miko00";
			chara_miko.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			speaktext.text = "それはアレよ…アンタが大分\n素直な人間になったからよ\nさっきも言ったけど私は素直に\nなれないアンタの内面なんだから";
		}if(val == 7){
			charapic.SetActive(false);
			mainchara.animation.CrossFade("chara_miko@speak",0.3f);
			chara_miko.animation.CrossFade("chara_taromaru@sitdown",0.3f);
			speaktext.text = "あ…そう…\nでもまぁ確かに少し私も\n変わったのかもね…少し前まで\n家族もいなくて一人だったし";
		}if(val == 8){
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_miko00";
			chara_miko.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			speaktext.text = "彼らに感謝といったとこかしら\nたぶん私が消える日も近いわね\nさ…もう行きなさいよ";
		}if(val == 9){
			charapic.SetActive(false);
			mainchara.animation.CrossFade("chara_miko@speak",0.3f);
			chara_miko.animation.CrossFade("chara_taromaru@sitdown",0.3f);
			speaktext.text = "はいはい…行くわよ\nアンタは私なんだし\n別にさびしくは無いわ\n…でしょ？";
		}if(val == 10){
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_miko00";
			chara_miko.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			speaktext.text = "そうね…\nははは…その通りだわ\n流石は私ね！";
			
			// At the final step the normal speech frame comes back and flag 15 is set. From then
			// on the mirror Miko gives her parting line, and the exit trigger runs the second
			// clear sequence.
			flame02.SetActive(true);
			flame03.SetActive(false);
			js.gameflag[15] = true;
		}
	}
	
	/// <summary>
	/// Closes any dialogue or action. It clears the text, lifts the clickstop blocker, re-enables
	/// puniCon, hides every portrait and item picture, restores the HUD icons and idles the
	/// heroine. The puniCon flg cleared by CHARASTOP is not set back here. chara_val then picks
	/// which character returns to rest.
	/// </summary>
	public void SpeakFalse (){
		speaktext.text = string.Empty;
		clickstop.SetActive(false);
		(UIcamera2.GetComponent(typeof(puniCon)) as puniCon).enabled = true;
		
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
		if(chara_val == 0){
			chara_miko.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}if(chara_val == 1){
			chara_taromaru.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}if(chara_val == 2){
			chara_runaru.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}if(chara_val == 3){
			chara_kaicyo.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}if(chara_val == 4){
			chara_homare.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}if(chara_val == 5){
			chara_bucyo.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}if(chara_val == 6){
			chara_cat.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat1.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat2.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat3.animation.CrossFade("chara_cat@idel",0.3f);
		}if(chara_val == 7){
			chara_neo.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}if(chara_val == 8){
			chara_miwa.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}if(chara_val == 9){
			chara_minami.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}
	}
	
	/// <summary>
	/// Opens the give-up dialog and locks input. GiveupOK then leaves for the stage select, while
	/// GiveupNG closes the dialog and restores control through SpeakFalse.
	/// </summary>
	public void GiveupSel (){
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}
	public void GiveupOK (){
		BGMplay(0);
		Application.LoadLevel("stageselect");
	}
	public void GiveupNG (){
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse ();
	}
	/// <summary>
	/// Opens a share page in the browser, with its message text URL-escaped.
	/// </summary>
	public void TWT (){
		Application.OpenURL("http://twitter.com/share?url=http://game-site.example/app.htm&text="+WWW.EscapeURL("現在ＥＸ面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}

	/// <summary>
	/// Coroutine that plays one action per equipped item, in slot order 0 to 5. For each set slot
	/// it locks input, plays an animation and sound, enables that slot's collider for 0.1 seconds,
	/// returns the heroine to idle and calls SpeakFalse. If several slots are set, their sequences
	/// run one after another.
	/// </summary>
	public IEnumerator ACTION ()
	{
		if(js.equipitem[0]){
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive(true);
			// WakeUp makes the rigidbody active for simulation during the short window the
			// collider is enabled.
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if(js.equipitem[1]){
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
		if(js.equipitem[2]){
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
		if(js.equipitem[3]){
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
		if(js.equipitem[4]){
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
		if(js.equipitem[5]){
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@kime",0.3f);
			yield return new WaitForSeconds(0.1f);
			// Slot 5 plays no sound. Its two waits add up to 0.4 seconds, the same delay slots 2
			// to 4 spend before enabling the collider.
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
	
	/// <summary>
	/// Swaps the clip on audioSource and plays it. BGMno indexes BGM with no range check, so it
	/// must fall within the array assigned in the scene.
	/// </summary>
	public void BGMplay(int BGMno){
		this.audioSource.clip = this.BGM[BGMno];
		this.audioSource.Play();
	}
	
	/// <summary>
	/// Swaps the clip on audioSource2 and plays it. BGMno must fall within BGM2 as assigned in the
	/// scene.
	/// </summary>
	public void BGM2play(int BGMno){
		this.audioSource2.clip = this.BGM2[BGMno];
		this.audioSource2.Play();
	}
	
	/// <summary>
	/// Resets the dialogue trackers chara_val and val to 0. Nothing in this class calls it.
	/// </summary>
	public void Main (){
		chara_val = 0;
		val = 0;
	}
}
