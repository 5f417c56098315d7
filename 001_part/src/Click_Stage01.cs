/*
 * Drives the first escape stage: Start shows the clear condition and the first tutorial frame, and
 * Update raycasts each left click and branches on the hit object's name to show dialogue, hand
 * over the costume or make the character talk. Any dialogue or dialog first calls CHARASTOP, which
 * freezes movement and hides the menu icons, and SpeakFalse, called from the UI, undoes that. The
 * TUTO methods step through the tutorial frames in the order 1, 2, 3. The giveup methods open or
 * close a confirm dialog, and touching the exit trigger plays the clear sequence and unlocks stage
 * 2. Item state lives in the js component and settings in the static StageSaveFlag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage01 : MonoBehaviour
{
	/// <summary>
	/// BGMplay picks clips from this array on audioSource, and index 0 plays on almost every
	/// interaction.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// These clips play on audioSource2, which Start plays or stops according to the sound setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject flame;
	public GameObject flame_tuto1;
	public GameObject flame_tuto2;
	public GameObject flame_tuto3;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject chara_taromaru;
	/// <summary>
	/// Becomes 1 once chara_taromaru is clicked, so SpeakFalse knows to return that character to
	/// idle.
	/// </summary>
	public int chara_val;
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;
	public GameObject clickstop;
	public GameObject mainchara;
	public GameObject itemselect;
	public GameObject next01off;
	public GameObject stageclear;
	public GameObject anotheropen;
	public GameObject simbol;
	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject twitter_icon;
	public GameObject fadein;
	
	public TweenAlpha ef2 ;
	
	public GameObject aa = null;
    public Game_item_miko js = null;
	
	public GameObject sc;
	
	
	void Start()
	{
		// Cached once here, so Update can read item and equipitem from it every frame.
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
		// A soundONOFF of 0 plays audioSource2 and 1 mutes it and hides BGMBOX, while any other
		// value leaves both as they are.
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
		
		// Movement is frozen before the tutorial text appears, and SpeakFalse releases it when the
		// text is closed.
		CHARASTOP();
		BGMplay(0);
		flame.SetActive(false);
		flame_tuto1.SetActive(true);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ01　クリア条件\n「衣装を探し身に着けて部屋を出よう」";
	}
	
	void Update () {
		// UIcamera2 is switched back on at the start of every frame, so a Sel_col click turns it
		// off only until the next Update.
		UIcamera2.SetActive(true);
		if(Input.GetMouseButtonDown(0))
		{		
			sc = CLICK ();
						
			// A click that hits nothing within 100 units returns here, which also skips the equip
			// check at the end of this frame.
			if(!sc)
				return;
			
			if (sc.name=="Sel_col"){
				UIcamera2.SetActive(false);
			}else if(sc.name=="obj_box"){
				// Only the first box click gives the costume and opens tutorial frame 3, and every
				// later click reports the box as empty.
				if(!js.item[0]){
					CHARASTOP();
					flame.SetActive(false);
					flame_tuto3.SetActive(true);
					itempic.SetActive(true);
					picturesprite_item.spriteName="Get_icon01";
					speak.SetActive(true);
					BGMplay(2);
					speaktext.text = "　\n[FFFF00]　　チャイナ服を手に入れた！\n[FFFFFF]　な…なんでこんなものが電車に…？";
					js.item[0] = true;
					sc.animation.CrossFade("box@open");
				}else{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n　からっぽ！";
				}
			}else if (sc.name=="train_door01"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\nんー駄目ね…\n扉はがっちり閉まっていて開かないわよ";
			}else if (sc.name=="train_window"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n窓の外が薄暗くなりはじめているわ…\nここまで暗かったかしら？";
			}else if(sc.name=="chara_taromaru"){
                BGMplay(0);
				chara_val = 1;
				// These two checks are not exclusive: if equipitem[0] and equipitem[1] are both
				// true, the second block overwrites the text and animation of the first.
				if(js.equipitem[0]){
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName="chara_taromaru00";
					speak.SetActive(true);
					speaktext.text = "うーん…\nたぶん[FFFD77]この空間のどこかにある\n服を手に入れる[FFFFFF]ことから\n始まると思うんだけど…";
					sc.animation.CrossFade("chara_taromaru@speak");
				}
				if(js.equipitem[1]){
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName="chara_taromaru00";
					picturesprite_chara_face.spriteName="chara_taromaru01";
					speak.SetActive(true);
					speaktext.text = "おお～チャイナ服だ！\nまた１着目からなかなか派手だね\n[FFFD77]とりあえずこれで先に進めないかな？\n[FFFFFF]最初はチュートリアルだろうしね";
					sc.animation.CrossFade("chara_taromaru@smile");
				}
			}
		}
		
		// Equipping the costume in slot 1 hides next01off and closes the exit symbol, and
		// unequipping it reverses both.
		if(js.equipitem[1]){
			next01off.SetActive(false);
			simbol.animation.CrossFade("simbol_close", 0.3f);
		}else{
			next01off.SetActive(true);
			simbol.animation.CrossFade("simbol");
		}
	}
	
	/// <summary>
	/// Casts from the main camera through the mouse position for at most 100 units and returns the
	/// first collider's object, or null.
	/// </summary>
	public GameObject CLICK()
	{
		Ray ray = new Ray();
		RaycastHit hit = new RaycastHit();
		ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
		if(Physics.Raycast (ray,out hit, 100)){
			return hit.collider.gameObject;
		}
		return null;
	}
	
	
	/// <summary>
	/// Disables the puniCon on UIcamera2, clears its flag and destroys its two spawned objects. It
	/// then shows the clickstop blocker, hides the item, giveup and twitter icons and idles the
	/// player.
	/// </summary>
	public void CHARASTOP(){
		((puniCon)UIcamera2.GetComponent(typeof(puniCon))).enabled = false;
		((puniCon)UIcamera2.GetComponent(typeof(puniCon))).flg = false;
		Destroy(((puniCon)UIcamera2.GetComponent(typeof(puniCon))).insObj);
		Destroy(((puniCon)UIcamera2.GetComponent(typeof(puniCon))).insObj2);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		giveup_icon.SetActive(false);
		twitter_icon.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel");
	}

	
	/// <summary>
	/// Runs only for chara_miko2. The fade starts first, 0.6 s later the clear panel and clip 6
	/// appear, and after 1.4 s more (2.0 s in all) stage02 is unlocked and stageselect loads.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other){
		if(other.gameObject.name == "chara_miko2"){
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage02 = 1;
			Application.LoadLevel("stageselect");
		}
	}
	
	/// <summary>
	/// Advances from tutorial frame 1 to frame 2, and TUTO2 then closes frame 2 and shows the main
	/// frame.
	/// </summary>
	public void TUTO1(){
		BGMplay(0);	
		flame_tuto2.SetActive(true);
		flame_tuto1.SetActive(false);
		memopic.SetActive(true);
		picturesprite_memo.spriteName="tutorial_01";
		speaktext.text = "\n[FFFF00]　キャラ移動の操作説明になります";
	}
	
	public void TUTO2(){
		BGMplay(0);	
		flame.SetActive(true);
		flame_tuto2.SetActive(false);
		memopic.SetActive(true);
		picturesprite_memo.spriteName="tutorial_02";
		speaktext.text = "\n[FFFF00]　続いて調べる方法についての説明です";
	}
	
	/// <summary>
	/// Closes tutorial frame 3, which the box pickup opened, and hides the costume picture that was
	/// shown with it.
	/// </summary>
	public void TUTO3(){
		BGMplay(0);	
		itempic.SetActive(false);
		flame.SetActive(true);
		flame_tuto3.SetActive(false);
		memopic.SetActive(true);
		picturesprite_memo.spriteName="tutorial_03";
		speaktext.text = "\n[FFFF00]　手に入れた衣装についての説明です";
	}
	
	/// <summary>
	/// Reverses CHARASTOP by re-enabling puniCon and the icons, but puniCon's flg stays false.
	/// </summary>
	public void SpeakFalse(){
		speaktext.text = string.Empty;
		clickstop.SetActive(false);
		((puniCon)UIcamera2.GetComponent(typeof(puniCon))).enabled = true;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		giveup_icon.SetActive(true);
		twitter_icon.SetActive(true);
		mainchara.animation.CrossFade("chara_miko@idel");
		// Nothing here resets chara_val, so after the first talk every later close also idles
		// chara_taromaru.
		if(chara_val == 1) chara_taromaru.animation.CrossFade("chara_taromaru@idel");
	}

	/// <summary>
	/// GiveupNG closes this dialog and restores control through SpeakFalse, while GiveupOK leaves
	/// for stageselect without setting any save flag.
	/// </summary>
	public void GiveupSel(){
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}
	
	public void GiveupOK(){
		BGMplay(0);
		Application.LoadLevel("stageselect");
	}
	
	public void GiveupNG(){
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}
	
	public void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/app.htm&text=" + WWW.EscapeURL(("現在１面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」")));
	}

	/// <summary>
	/// Replacing the clip cuts off whatever audioSource was playing, and the index must exist in
	/// BGM as sized in the inspector.
	/// </summary>
	public void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	public void Main()
	{
		chara_val = 0;
	}

}
