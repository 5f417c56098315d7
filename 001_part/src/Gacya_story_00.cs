/// <summary>
/// Plays the opening story as a tap-driven dialogue. Start applies the saved sound setting, marks
/// collection entry G_01 as owned and saves it, then shows the first narration line. Each speaknext
/// call advances the step counter val and sets the speaker name, text, effect icons and character
/// animation for that step. At two points it also switches the track on audioSource2 and plays the
/// TweenAlpha fade. At step 24 control returns to the Gacya_story menu, which reads the same
/// GacyaFlag and StageSaveFlag statics; exit, sound and playback helpers follow the menu scene,
/// except that confirming exit loads the menu instead of quitting.
/// </summary>
[System.Serializable]
public class Gacya_story_00 : UnityEngine.MonoBehaviour
{
		/// <summary>
    /// BGMの再生用クリップ
    /// </summary>
	public UnityEngine.AudioClip[] BGM = new UnityEngine.AudioClip[6];
    /// <summary>
    /// AudiuClipを再生する為のソース元
    /// </summary>
    public UnityEngine.AudioSource audioSource;
    /// <summary>
    /// BGM2の再生用クリップ
    /// </summary>
	public UnityEngine.AudioClip[] BGM2 = new UnityEngine.AudioClip[3];
    /// <summary>
    /// AudiuClipを再生する為のソース元
    /// </summary>
    public UnityEngine.AudioSource audioSource2;
	
	public UnityEngine.GameObject BGMBOX;
	
	
	public UnityEngine.GameObject lastmessage;
	public UISprite BGMicon_onoff;
    public UnityEngine.AudioSource BGMONOFF;
    public UnityEngine.GameObject BGMBASE;
    public UnityEngine.GameObject ENDicon_on;
    public UnityEngine.GameObject ENDicon_off;

    public UILabel Moneytext;

/*---<ストーリー演出>--------*/
    public UnityEngine.GameObject nameflame;
    public UILabel nametext;
    public UILabel speaktext;
    
	public UnityEngine.GameObject speak;
	public UnityEngine.GameObject miko;
	public UnityEngine.GameObject efe_ase;
	public UnityEngine.GameObject efe_hatena;
	public UnityEngine.GameObject efe_bikkuri;
	/// <summary>
	/// Step counter: 0 before the first tap and 1 to 24 afterwards. The values 4 and 20 never
	/// remain once a call returns.
	/// </summary>
	public int val;
	
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UnityEngine.GameObject itempic;
	public UnityEngine.GameObject charapic;
	
	
	public UnityEngine.GameObject fadein;
	/// <summary>
	/// Re-fetched from fadein at each fade step, so any value assigned in the inspector is
	/// replaced.
	/// </summary>
	public TweenAlpha ef2;

    public virtual void Start()
    {
        /// <summary>
        /// BGMflagがonの場合
        /// </summary>
        if (StageSaveFlag.soundONOFF == 0)
        {
            /*------------------*/
            this.BGMBOX.SetActive(true);
            /*-----------*/

            /*---再生スタート--*/
            this.audioSource2.mute = false;
            this.audioSource2.Play();
            /*--------------*/
        }

        /*-------BGMflagがoffの場合-------*/
        if (StageSaveFlag.soundONOFF == 1)
        {
        this.audioSource2.mute = true;     // ONにしたタイミングで再生開始する様にしていた
        this.audioSource2.Stop();
        this.BGMBOX.SetActive(false);
        }

        // Plays whatever soundONOFF says, because it targets audioSource, which this scene never
        // mutes.
        this.BGMplay(0);
		this.speak.SetActive(true);
		
		/*----UNLOCKフラグ有効化----*/
		if(GacyaFlag.G_01 == 0){
		// Only a 0 is raised to 1; any other value, such as 3, is left as it is.
		GacyaFlag.G_01 = 1;
		}
		// Saved on every visit, even when the value did not change.
		UnityEngine.PlayerPrefs.SetInt("「ガチャ01」",GacyaFlag.G_01);
		/*-----------------------------------*/
        this.speaktext.text = "いつもの放課後…いつもの部室…\nのはずだった…だがどうにも様子が\nおかしい…そのことに部屋に一人\n訪れていた[ffff00]ミコ[ffffff]は気づいた。";
    }

    public virtual void Update()
    {
		if (StageSaveFlag.soundONOFF == 0){
        // Same per-frame icon update as the menu; values other than 0 or 1 leave the sprite
        // unchanged.
        BGMicon_onoff.spriteName = "icon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1){
		BGMicon_onoff.spriteName = "icon_sound-";
		}
		
		
		// The point total is redrawn each frame from the shared static.
		Moneytext.text = GacyaFlag.money.ToString();
    }

/*---<ストーリー演出>-------------*/

    public virtual void speaknext()
    {
	
	// Input with two or more fingers is ignored; a mouse click or a single touch (touchCount 0 or
	// 1) advances the dialogue.
	if (UnityEngine.Input.touchCount > 1){
		return;
		}
		
		this.val += 1;
		// Logs one more than the step just reached, e.g. 2 after the first tap.
		UnityEngine.MonoBehaviour.print(val + 1);

		
		// Clip 0 on audioSource restarts from the beginning on every tap.
		this.BGMplay(0);
		
		// The steps are separate if statements checked in order, so a block that changes val lets
		// a later block run in the same call.
		if(this.val == 1){
			
			
			this.nameflame.SetActive(true);
			this.efe_hatena.SetActive(true);
			
			this.miko.animation.CrossFade("chara_miko@think",0.3f);
			this.nametext.text = "[ffff00]ミコ";
			this.speaktext.text = "私が早く部活に来ちゃっただけかと\n思ったんだけどこの時間まで\n誰も来ないのはなんだか変ね…";
		}
		if(this.val == 2){
			this.efe_hatena.SetActive(false);
			this.speaktext.text = "まさかとは思うけど…\nまた[ffff00]異変[ffffff]ってことはないわよね";
			
		}
		if(this.val == 3){
			this.nametext.text = string.Empty;
			this.nameflame.SetActive(false);
			this.speaktext.text = "…とその時、静かな部室に\n不気味な声が響いてきた…";
		}
		if(this.val == 4){
			this.BGM2play(0);
			// After step 3, a tap makes val 4. The first BGM2 clip starts, val jumps to 5, and the
			// block below runs at once, so one tap both changes the music and shows the next line.
			this.val = 5;
		}
		if(this.val == 5){
			
			this.ef2 = (TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha));
			// Playing forward starts the fade before the object is activated on the next line.
			this.ef2.Play(true);
			
			this.fadein.SetActive(true);
			this.nametext.text = "[ffff00]？？？";
			this.nameflame.SetActive(true);
			// CrossFade blends the named clip in over 0.3 s using miko's legacy Animation
			// component; the clip name must exist on that component.
			this.miko.animation.CrossFade("chara_taromaru@action01",0.3f);
			this.speaktext.text = "ククク…ご名答…\nお前の仲間たちにはちょっとした\n呪いにかかってもらっている";
		}
		if(this.val == 6){
			this.nameflame.SetActive(true);
			this.nametext.text = "[ffff00]ミコ";
			this.miko.animation.CrossFade("chara_miko@action01",0.3f);
			this.speaktext.text = "うっ…や…やっぱり…\nまたも異変なのね…それにしても\n今回の呪いの声は妙におしゃべりね？\nいつもと違うというか…";
		}
		
		if(this.val == 7){
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text = "[ffff00]？？？";
			this.speaktext.text = "どうやら異変に慣れてるようだな\n察しの通りお前がよく遭遇している\n異変とは今回は別モノだ\nいわば番外編とでも思ってもらおう";
		}
		if(this.val == 8){
			this.miko.animation.CrossFade("chara_miko@speak",0.3f);
			this.nametext.text = "[ffff00]ミコ";
			this.speaktext.text = "なんだろ…言葉に感情があるし\n会話のキャッチボールができるから\nいつもよりは少し安心感があるわ";
		}
		if(this.val == 9){
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text = "[ffff00]？？？";
			this.speaktext.text = "舐められたものだな…\nまあいい…私がかけた呪いは\n[ffff00]ガチャガチャ[ffffff]だ…";
		}
		
		if(this.val == 10){
			this.miko.animation.CrossFade("chara_miko@think",0.3f);
			
			this.nametext.text = "[ffff00]ミコ";
			this.speaktext.text = "[ffff00]ガチャ？[ffffff]\nあのデパートとかにあったり\nソシャゲでまわせたりする\nアレのことでいいのかしら？";
		}
		if(this.val == 11){
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text = "[ffff00]？？？";
			this.speaktext.text = "その通り…そのガチャだ…\nお前にはガチャの恐ろしさを\n知ってもらおうと思っている…";
		}
		if(this.val == 12){
			this.miko.animation.CrossFade("chara_miko@yareyare",0.3f);
			
			this.nametext.text = "[ffff00]ミコ";
			this.speaktext.text = "私もソシャゲはかじってるから\nガチャの恐ろしさは知ってはいるわよ\nでないやつは本当にでないのよね\nコンプなんて夢のまた夢…";
		}
		if(this.val == 13){
			this.miko.animation.CrossFade("chara_miko@action01",0.3f);
			this.speaktext.text = "……\nげ！？まさか！？";
		}
		if(this.val == 14){
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text = "[ffff00]？？？";
			this.speaktext.text = "さよう！お前にはガチャを回すことで\n囚われた仲間を解放してもらおう\n安心しろ金まではとらない…\nだが[ffff00]ポイント[ffffff]は貯めてもらうぞ";
		}
		if(this.val == 15){
			this.miko.animation.CrossFade("chara_miko@think",0.3f);
			this.nametext.text = "[ffff00]ミコ";
			this.speaktext.text = "[ffff00]ポイント[ffffff]ってなによ？\nおそらくガチャ回すのに必要な\n石みたいなものだろうけど…";
		}
		if(this.val == 16){
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text = "[ffff00]？？？";
			this.speaktext.text = "うむ…ポイントは用意した\nミニゲームで一気に稼ぐか\n時間経過で貯めるなど色々な\n方法で集めることが可能だ";
		}
		if(this.val == 17){
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text = "[ffff00]？？？";
			this.speaktext.text = "仲間を解放すれば様々な特殊効果や\nミニストーリーが解放される\n是非ともコンプ目指して\n頑張ってみることだな…";
		}
		if(this.val == 18){
			this.miko.animation.CrossFade("chara_miko@action01",0.3f);
			
			this.nametext.text = "[ffff00]ミコ";
			this.speaktext.text = "なんか楽しんでるわねコイツ…\nいいわよ！やってやるわよ！\n私の運を甘く見ないことね！";
		}
		
		if(this.val == 19){
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text = "[ffff00]？？？";
			this.speaktext.text = "ククク…その意気だ\n私も最高レア度で待っているぞ！";
		}
		if(this.val == 20){
			this.BGM2play(1);
			// Same jump as at step 4: val 20 plays the second BGM2 clip and becomes 21, and the
			// step-21 block runs in the same tap.
			this.val = 21;
			
		}
		
		if(this.val == 21){
			
			
			this.ef2 = (TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha));
			// Playing in reverse undoes the fade started at step 5.
			this.ef2.Play(false);
			
			this.miko.animation.CrossFade("chara_miko@down01",0.3f);
			this.nametext.text = "[ffff00]ミコ";
			this.efe_ase.SetActive(true);
			this.speaktext.text = "なんなのよ今回のは…\nまあとりあえず始めてみるわよ";
		}
		
		if(this.val == 22){
			this.efe_ase.SetActive(false);
			this.nametext.text = string.Empty;
			this.nameflame.SetActive(false);
			this.speaktext.text = "…と言うことで\nミコのちょっと奇妙な物語が始まる\n[ffff00]「れげぶ！」シリーズ未体験の人は\n是非過去作もプレイしてみて欲しい！";
		}
		
		if(this.val == 23){
			
			this.efe_bikkuri.SetActive(true);
			this.nameflame.SetActive(true);
			this.miko.animation.CrossFade("chara_taromaru@action01",0.3f);
			this.nametext.text = "[ffff00]ミコ";
			this.speaktext.text = "えっ！？\nせ…宣伝…！？";
			
		}
		
		if(this.val == 24){
			// Returns to the menu. Until the load takes effect, further taps match no step but
			// still increment val and replay clip 0.
			UnityEngine.Application.LoadLevel("Gacya_story");
		}
	
    }

    //SoundのONOFF切替スイッチ///
    public virtual void SoundONOFF()
    {
		if (StageSaveFlag.soundONOFF == 0){//OFFにする処理
        StageSaveFlag.soundONOFF = 1;
           this.BGMONOFF.mute = true;     // ONにしたタイミングで再生開始する様にしていた
           this.BGMONOFF.Stop();
           this.BGMBASE.SetActive(false);
           this.BGMicon_onoff.spriteName = "icon_sound-";
		   UnityEngine.MonoBehaviour.print("off");
		}else{//ONにする処理
		this.BGMBASE.SetActive(true);
        StageSaveFlag.soundONOFF = 0;
		   this.BGMONOFF.mute = false;
           this.BGMONOFF.Play();
           this.BGMicon_onoff.spriteName = "icon_sound";
           UnityEngine.MonoBehaviour.print("on");
        }
    }
	
	
	//exit
    /// <summary>
    /// ゲーム終了選択肢表示画面用
    /// </summary>
    public virtual void Shutdown()
    {
        this.lastmessage.SetActive(true);
		// Stores the point total before the dialog can lead out of the scene.
		UnityEngine.PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		this.BGMplay(0);
    }
    /// <summary>
    /// 終了選択肢でYESを押下
    /// </summary>
    public virtual void Select_OK()
    {
		// Unlike the menu scene, confirming exit returns to Gacya_story instead of quitting. G_01
		// was already saved in Start.
		UnityEngine.Application.LoadLevel("Gacya_story");
	}

    /// <summary>
    /// 終了選択肢でNOを押下
    /// </summary>
    public virtual void Select_NO()
    {
		/*BGMで戻った感じを出す*/
		this.BGMplay(1);
		
        // Hiding the dialog leaves val untouched, so the next tap continues from the same step.
        this.lastmessage.SetActive(false);
    }

    // BGM関係

    /// <summary>
    /// BGMの切替
    /// </summary>
    /// <param name="BGMno"></param>
    public virtual void BGMplay(int  BGMno )
    {
        // BGMを指定して再生
        this.audioSource.clip = this.BGM[BGMno];
        // BGMno must be a valid index into BGM; only 0 and 1 are passed in this scene.
        this.audioSource.Play();
    }
	
	public virtual void BGM2play(int  BGMno )
    {
        // BGMを指定して再生
        this.audioSource2.clip = this.BGM2[BGMno];
        // This scene passes only indices 0 and 1, so BGM2 needs at least two clips.
        this.audioSource2.Play();
    }
	
	public virtual void Main()
	{
		// Resetting val makes the next speaknext call show step 1 again.
		this.val = 0;
	}
}
