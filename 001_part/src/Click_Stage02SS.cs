/*
 * Runs a scripted dialogue scene. Start applies the saved sound setting and shows the opening
 * narration. Each single-touch tap calls speaknext, which raises the shared counter val. Every
 * frame, Update sets the speech label and the character animations for the current val. When val
 * reaches 15, the stage-select scene is loaded. BGMplay and BGM2play put a clip on one of the two
 * audio sources and play it.
 */
using UnityEngine;

[System.Serializable]
public class Click_Stage02SS : MonoBehaviour {
	public AudioClip[]BGM=new AudioClip[6];
	public AudioSource audioSource;
	public AudioClip[]BGM2=new AudioClip[3];
	public AudioSource audioSource2;

	public GameObject BGMBOX;

	public UILabel speaktext;
	public GameObject speak;
	public GameObject miko;
	public GameObject taromaru;
	public GameObject runaru;

	/// <summary>
	/// Dialogue step counter. 0 is the opening narration set in Start, 1 to 14 are lines set in
	/// Update, and 15 leaves the scene.
	/// </summary>
	public int val;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject fadein;
	public TweenAlpha ef2;



	virtual public void Start () {
	// Only the values 0 and 1 are handled. Any other value leaves BGMBOX and audioSource2 as they
	// were set up in the scene.
	if(StageSaveFlag.soundONOFF==0) {
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
	}
	if(StageSaveFlag.soundONOFF==1) {
		audioSource2.mute = true;
		audioSource2.Stop();
			this.BGMBOX.SetActive(false);
	}

	// Plays BGM[0] on audioSource whatever the sound flag says, because the flag only governs
	// audioSource2.
	BGMplay(0);
	speak.SetActive(true);
	speaktext.text="\n　駅舎への扉を開いたミコ…\n　そこには部活の先輩[FFFD77]ルナール[ffffff]がいた";
	}

	// Update is called once per frame
	virtual public void Update () {
		// These branches run every frame, not once per step, so the label text and the cross-fades
		// are reapplied for as long as val stays the same.
		if(val==1){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			speaktext.text="[ffff00]ルナール先輩\n[ffffff]「ミコちゃんにタロウマル君も\n　電車に乗ってたらここに来ちゃった\n　…ってことになるのかな？」";
		}
		if(val==2){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			miko.animation.CrossFade("chara_miko@speak",0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「も…ってことは先輩もなの？\n　私たちより前の電車で先に目的地に\n　向かったはずですよね」";
		}
		if(val==3){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			speaktext.text="[ffff00]ルナール先輩\n[ffffff]「そうなんだけど…\n　気が付いたら変な駅に到着してて\n　どうしようか困ってたの」";
		}
		if(val==4){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			taromaru.animation.CrossFade("chara_taromaru@speak",0.3f);
			speaktext.text="[ffff00]タロウマル\n[ffffff]「きさらぎ駅…って書いてあるね\n　ちょっと心当たりないけど\n　道中にこんな駅あったっけ？」";
		}
		if(val==5){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			speaktext.text="[ffff00]ルナール先輩\n[ffffff]「聞き覚えはないよ\n　それにこうオカルトじみたことは\n　私はあまり詳しくないし…」";
		}
		if(val==6){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			miko.animation.CrossFade("chara_miko@speak",0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「あ…そういえば先輩\n　先輩は一人なんです？他に誰か…」";
		}
		if(val==7){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			speaktext.text="[ffff00]ルナール先輩\n[ffffff]「ああ…部長とね一緒にいたんだけど…\n　いたんだけど…はぐれちゃって」";
		}
		if(val==8){
			runaru.animation.CrossFade("chara_miko@think",0.3f);
			speaktext.text="[ffff00]ルナール先輩\n[ffffff]「部長は奥へ進んだんだ…\n　私も続こうと思ったんだけど\n　先に進めなくなっちゃって…」";
		}
		if(val==9){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			miko.animation.CrossFade("chara_miko@speak",0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「それはたぶん私に与えられた\n　謎の力でなんとかなると思う…\n　ていってもコスプレ…なんだけど…」";
		}
		if(val==10){
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			taromaru.animation.CrossFade("chara_taromaru@smile",0.3f);
			speaktext.text="[ffff00]タロウマル\n[ffffff]「そうですよ！\n　ミコちゃんの力があれば\n　なんとかなりますよ先輩！」";
		}
		if(val==11){
			taromaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			miko.animation.CrossFade("chara_miko@action01",0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「アンタも少しは手伝いなさいよね！」";
		}
		if(val==12){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			speaktext.text="[ffff00]ルナール先輩\n[ffffff]「ふふふ…二人を見てたら\n　無事脱出できそうな気がしてきたよ\n　実は心細かったんだ…」";
		}
		if(val==13){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			miko.animation.CrossFade("chara_miko@speak",0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「…よし！\n　んじゃとりあえず迷子の\n　部長を探しにいくとしますか」";
		}
		if(val==14){
			speaktext.text="\n　異変の地で部の先輩を仲間に\n　彼女たちは謎へと挑んでいく…";
		}
		// For example, val 14 shows the closing narration, and the next tap makes val 15, which
		// replaces the scene.
		if(val==15){
			Application.LoadLevel("stageselect");
		}
	

	}//update

	virtual public void stageselect(){

		Application.LoadLevel("stageselect");

	}//stageselect

	virtual public void speaknext(){
		// A touch with two or more fingers does not advance the dialogue.
		if(Input.touchCount>1)return;
		this.val+=1;
		print(val+1);
		// Plays BGM[0] again on every advance.
		BGMplay(0);

	}

	virtual public void TWT(){
		// Opens a share page whose fixed message is escaped for use in the query string.
		Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text="+WWW.EscapeURL("ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」"));
	}//TWT









	/// <summary>
	/// BGMno must be a valid index into BGM, or the indexing throws.
	/// </summary>
	virtual public void BGMplay(int BGMno){
		audioSource.clip=BGM[BGMno];
		audioSource.Play();
	}//BGMplay

	virtual public void BGM2play(int BGMno){
		audioSource2.clip=BGM2[BGMno];
		audioSource2.Play();
	}//BGM2play

	virtual public void Main(){
		// Returns to the opening step. No Update branch matches val 0, so the label keeps whatever
		// text it last had.
		val=0;
	}
}//class
