/*
 * Runs a tap-through story scene. Each speaknext call advances the step counter val, and the
 * if-block for that step changes the dialogue text, speaker name, character animations, tweens and
 * sounds. After the dialogue, the method sums fixed groups of GacyaFlag counters, one group per
 * character, and shows each total. It then branches on whether the combined total reaches 40: a
 * failure path (steps 21–25) or a victory path (31–45), both ending by loading the Gacya_story
 * scene. Start sets up music from StageSaveFlag.soundONOFF, and Update keeps the sound icon and
 * money label in step with that shared static state, while the remaining handlers toggle sound and
 * run a save-and-quit confirmation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_08 : MonoBehaviour
{
	/// <summary>
	/// Clips played on audioSource through BGMplay. Every speaknext call plays index 0, and
	/// particular steps and handlers play other indices.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips played on audioSource2 through BGM2play. This is the track Start begins, and steps 5,
	/// 31 and 35 switch it.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public GameObject lastmessage;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public UILabel Moneytext;
	
	
	public GameObject nameflame;
	public UILabel nametext;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject BOMB;
	
	/// <summary>
	/// num01–num04 and efe01–efe04 are turned on one pair per step at steps 15–18. Steps 21 and 31
	/// hide the num objects again, but nothing here hides the efe objects.
	/// </summary>
	public GameObject num01;
	public GameObject num02;
	public GameObject num03;
	public GameObject num04;
	public UILabel numtext01;
	public UILabel numtext02;
	public UILabel numtext03;
	public UILabel numtext04;
	public GameObject efe01;
	public GameObject efe02;
	public GameObject efe03;
	public GameObject efe04;
	
	
	public GameObject homare;
	public GameObject miwa;
	public GameObject taromaru;
	public GameObject bucyo;
	public GameObject devil;
	public GameObject smoke;
	
	
	/// <summary>
	/// Story step counter. speaknext increments it before choosing a block, so a value of 0 makes
	/// the first call show step 1.
	/// </summary>
	public int val;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject gameclear;
	public GameObject gameend;
	public GameObject fadein;
	/// <summary>
	/// Reassigned from fadein at steps 25 and 42 before use, so whatever the inspector holds here
	/// is overwritten.
	/// </summary>
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;
	
	/// <summary>
	/// A soundONOFF of 0 means sound on and 1 means off. Any other value skips both branches and
	/// leaves audioSource2 and BGMBOX as the scene set them. The opening narration is shown
	/// directly, without advancing val.
	/// </summary>
	public virtual void Start(){
        if (StageSaveFlag.soundONOFF == 0) {
        	BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
        	}
        if (StageSaveFlag.soundONOFF == 1) {
            audioSource2.mute = true;
        	audioSource2.Stop();
        	BGMBOX.SetActive(false);
        	}
		// Plays on audioSource, not audioSource2, so it runs whether or not the background track
		// was muted above.
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "学校裏の小高い丘…そこからは\n異質な町の様子が見て取れた…\n赤い世界に重い風の音が響いている。";
	}

	/// <summary>
	/// Re-reads the shared flags every frame, so changes made elsewhere, such as by SoundONOFF or a
	/// money update, show up without extra calls.
	/// </summary>
	public virtual void Update(){
		if (StageSaveFlag.soundONOFF == 0) BGMicon_onoff.spriteName = "icon_sound";
		if (StageSaveFlag.soundONOFF == 1) BGMicon_onoff.spriteName = "icon_sound-";
		Moneytext.text = GacyaFlag.money.ToString();
	}
	
	/// <summary>
	/// Each call advances val by one, and the sequential if-blocks run whichever matches. A block
	/// that assigns val (5→6, 20→21 or 31, 23→24, 34→35) lets the matching later block run in the
	/// same call, so steps 5, 20, 23 and 34 never stay on screen alone. While a block is paused at
	/// a yield, val already holds the new step.
	/// </summary>
	public virtual IEnumerator speaknext()
	{
	 // A multi-touch press exits before val changes, so it does not skip a line.
	 if ( Input.touchCount > 1 ) yield break;
	 	val += 1;
	 	print (val+1);
	 	BGMplay(0);
        if(val==1){
        	nameflame.SetActive(true);
        	bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
        	nametext.text = "[ffff00]サギヤマ部長";
        	speaktext.text = "なんかえらいことになっとるなー\nで…この服装でこれから現れる\n異変を迎え撃てばええんか？";
        	}
        if(val==2){
        	bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
        	taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
        	nametext.text = "[ffff00]タロウマル";
        	speaktext.text = "ヒントによるとそうみたいだよ\nでも何にどうしたらいいのか…\nそれがよくわからないんだよね\nう～ん…";
        	}
        if(val==3){
        	taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
        	homare.animation.CrossFade("chara_homare@speak", 0.3f);
        	nametext.text = "[ffff00]ホマレ副会長";
        	speaktext.text = "しかし我々のこの組み合わせは\nいったいなんなのだ？\nさしずめ科学主義者というか\n現実主義者といったところだろうか？";
        	}
        if(val==4){
        	smoke.SetActive(true);
        	miwa.animation.CrossFade("chara_miwa@speak", 0.3f);
        	homare.animation.CrossFade("chara_homare@idel", 0.3f);
        	nametext.text = "[ffff00]ミワさん";
        	speaktext.text = "…ちょっと待ってください\nなんというか…嫌な気配がします\n何か…何かがきます…！！";
        	}
        // Starts the second track and moves straight into step 6 in the same call.
        if(val==5){
        	BGM2play(0);
        	val=6;
        	}
        	if(val==6){
        		iTween.MoveTo(devil, new Vector3 (0.15f, -0.8f , 0.73f), 2f);
        		homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
				bucyo.animation.CrossFade("chara_taromaru@action01", 0.3f);
				taromaru.animation.CrossFade("chara_taro@guard", 0.3f);
				miwa.animation.CrossFade("chara_taro@guard", 0.3f);
				nametext.text = "[ffff00]ミコ？";
				speaktext.text = "…ずるいのよ…\nなんでよー！なんで私だけ…\nなんで皆ばっかり…！\nずるいずるいずるいずるい！！";
				}
        	if(val==7){
	        	taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
	        	nametext.text = "[ffff00]タロウマル";
	        	speaktext.text = "え…え…え？\nミコちゃん！？";
	        	}
	        if(val==8){
	        	homare.animation.CrossFade("chara_homare@action01", 0.3f);
	        	nametext.text = "[ffff00]ホマレ副会長";
	        	speaktext.text = "確かに見た目はミコ君だが…\nどう見ても様子がおかしいぞ";
	        	}
	        if(val==9){
	        	miwa.animation.CrossFade("chara_miwa@action01", 0.3f);
	        	nametext.text = "[ffff00]ミワさん";
	        	speaktext.text = "ミコさんと無関係ではないでしょうが\nミコさん本人でもないでしょう\nどのみち倒すしかなさそうです\nふひ…怖いです…";
	        	}
	        if(val==10){
        		bucyo.animation.CrossFade("chara_miko@fight", 0.3f);
	        	nametext.text = "[ffff00]サギヤマ部長";
	        	speaktext.text = "倒すいうてもやなぁ…\nど…どうしたらええんやろか\nずるいずるい言うてるし…";
	        	}
	        if(val==11){
	        	homare.animation.CrossFade("chara_miko@fight", 0.3f);
	        	nametext.text = "[ffff00]ホマレ副会長";
	        	speaktext.text = "あんなに巨大では物理的に\nどうこうは現実的に無理だぞ…！";
	        	}
	        if(val==12){
	        	miwa.animation.CrossFade("chara_miko@fight", 0.3f);
	        	nametext.text = "[ffff00]ミワさん";
	        	speaktext.text = "このチーム的にこの巨大なミコさんに\n現実でも見せつければ\nいいのでしょうか？\nしかし…どうやってぇぇぇぇ…";
	        	}
	        if(val==13){
	        	taromaru.animation.CrossFade("chara_miko@fight", 0.3f);
	        	nametext.text = "[ffff00]タロウマル";
	        	speaktext.text = "たとえ化け物だったとしても\nミコちゃんの姿とは戦いたくないよ！\nおねがい…ミコちゃん…\n僕たち妬まれるようなことないよ";
	        	}
	        // The 40 shown in this text is the same threshold that step 20 tests.
	        if(val==14){
	        	nameflame.SetActive(false);
	        	nametext.text = string.Empty;
	        	speaktext.text = "チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n\u3000[ffff00]-クリアポイント　40Ｐ-";
	        	
	        	}
	        if(val==15){
	        	BGMplay(8);
	        	miwa.animation.CrossFade("chara_miko@god", 0.3f);
	        	num01.SetActive(true);
	        	efe01.SetActive(true);
	        	// Each per-character total is the sum of a fixed set of GacyaFlag counters. The
	        	// same sum is shown on numtext01 and repeated in the dialogue line, and steps
	        	// 16–18 follow the same pattern with their own sets.
	        	numtext01.text = (GacyaFlag.G_05+GacyaFlag.G_13+GacyaFlag.G_25+GacyaFlag.G_33+GacyaFlag.G_45).ToString();
	        	speaktext.text = "\u3000ミワのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_05+GacyaFlag.G_13+GacyaFlag.G_25+GacyaFlag.G_33+GacyaFlag.G_45);

	        	}
	        if(val==16){
	        	BGMplay(8);
	        	num02.SetActive(true);
	        	efe02.SetActive(true);
	        	numtext02.text = (GacyaFlag.G_06+GacyaFlag.G_14+GacyaFlag.G_26+GacyaFlag.G_34+GacyaFlag.G_46).ToString();
	        	homare.animation.CrossFade("chara_homare@action01", 0.3f);
	        	speaktext.text = "\u3000ホマレのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_06+GacyaFlag.G_14+GacyaFlag.G_26+GacyaFlag.G_34+GacyaFlag.G_46);

	        	}
	        if(val==17){
	        	BGMplay(8);
	        	num03.SetActive(true);
	        	efe03.SetActive(true);
	        	numtext03.text = (GacyaFlag.G_02+GacyaFlag.G_10+GacyaFlag.G_22+GacyaFlag.G_30+GacyaFlag.G_42+GacyaFlag.G_54+GacyaFlag.G_59).ToString();
	        	taromaru.animation.CrossFade("chara_miko@gun", 0.3f);
	        	speaktext.text = "\u3000タロウマルのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_02+GacyaFlag.G_10+GacyaFlag.G_22+GacyaFlag.G_30+GacyaFlag.G_42+GacyaFlag.G_54+GacyaFlag.G_59);

	        	}
	        if(val==18){
	        	BGMplay(8);
	        	num04.SetActive(true);
	        	efe04.SetActive(true);
	        	numtext04.text = (GacyaFlag.G_04+GacyaFlag.G_12+GacyaFlag.G_24+GacyaFlag.G_32+GacyaFlag.G_44).ToString();
	        	bucyo.animation.CrossFade("chara_taro@docter", 0.3f);
	        	speaktext.text = "\u3000サギヤマのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_04+GacyaFlag.G_12+GacyaFlag.G_24+GacyaFlag.G_32+GacyaFlag.G_44);

	        	}
	        // Adds together all 22 counters from steps 15–18, which equals the sum of the four
	        // totals shown.
	        if(val==19){
	        	speaktext.text = "\u3000全員のトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_05+GacyaFlag.G_13+GacyaFlag.G_25+GacyaFlag.G_33+GacyaFlag.G_45+GacyaFlag.G_06+GacyaFlag.G_14+GacyaFlag.G_26+GacyaFlag.G_34+GacyaFlag.G_46+GacyaFlag.G_02+GacyaFlag.G_10+GacyaFlag.G_22+GacyaFlag.G_30+GacyaFlag.G_42+GacyaFlag.G_54+GacyaFlag.G_59+GacyaFlag.G_04+GacyaFlag.G_12+GacyaFlag.G_24+GacyaFlag.G_32+GacyaFlag.G_44);
	        	}
	        // Applies the same 22-counter sum against 40. For example, totals of 10, 10, 12 and 8
	        // make 40 and jump to 31, which runs in this call; a sum of 39 goes to 21 instead.
	        if(val==20){
	        	if((GacyaFlag.G_05+GacyaFlag.G_13+GacyaFlag.G_25+GacyaFlag.G_33+GacyaFlag.G_45
	        	+GacyaFlag.G_06+GacyaFlag.G_14+GacyaFlag.G_26+GacyaFlag.G_34+GacyaFlag.G_46
	        	+GacyaFlag.G_02+GacyaFlag.G_10+GacyaFlag.G_22+GacyaFlag.G_30+GacyaFlag.G_42+GacyaFlag.G_54+GacyaFlag.G_59
	        	+GacyaFlag.G_04+GacyaFlag.G_12+GacyaFlag.G_24+GacyaFlag.G_32+GacyaFlag.G_44)>= 40)

	        	val=31;
	        	else
	        	val=21;
	        	}
	        // Start of the failure path. It shares this call with step 20, then continues through
	        // 22–25 on later taps.
	        if(val==21){
	        	num01.SetActive(false);
	        	num02.SetActive(false);
	        	num03.SetActive(false);
	        	num04.SetActive(false);
	        	homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
				bucyo.animation.CrossFade("chara_taromaru@action01", 0.3f);
				taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
				miwa.animation.CrossFade("chara_taromaru@action01", 0.3f);
	        	speaktext.text = "\n[ffff00]\u3000\u3000\u3000クリアポイント不足…\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000撃破失敗！！";

	        	}
	        	if(val==22){
	        		nameflame.SetActive(true);
		        	devil.animation.CrossFade("chara_miko@action01", 0.3f);
					nametext.text = "[ffff00]ミコ？";
					speaktext.text = "なんなのよーーーー！！\nあんたら皆集まって…\n仲良いのを見せつけたいの！？\nむきーーーーーー！！";
					}
				// The attack animation gets 0.8 s before the explosion, and the knockdown gets 1 s
				// before the call moves on to step 24 in the same run.
				if(val==23){
					speak.SetActive(false);
					devil.animation.CrossFade("chara_devil@attack", 0.3f);
					yield return new WaitForSeconds(0.8f);
					BOMB.SetActive(true);
					BGMplay(7);
					homare.animation.CrossFade("chara_miko@down02", 0.3f);
					bucyo.animation.CrossFade("chara_miko@down02", 0.3f);
					taromaru.animation.CrossFade("chara_miko@down02", 0.3f);
					miwa.animation.CrossFade("chara_miko@down02", 0.3f);
					yield return new WaitForSeconds(1f);
					val=24;
					}
				if(val==24){
					speak.SetActive(true);
					devil.animation.CrossFade("chara_miko@action01", 0.3f);
					nametext.text = "[ffff00]ミコ？";
					speaktext.text = "ふん！！\nあんたらは…\n私に無いもの持ちすぎなのよ！";
					}
				// Fades in, shows the game-over object, then waits 2.5 s. The scene load replaces
				// this scene, which ends the coroutine, so nothing after step 25 runs on this
				// path.
				if(val==25){
					speak.SetActive(false);
					ef2 = fadein.GetComponent<TweenAlpha>();
					ef2.Play(true);
					fadein.SetActive(true);
					yield return new WaitForSeconds(0.8f);
					gameend.SetActive(true);
					BGMplay(9);
					
					yield return new WaitForSeconds(2.5f);
					Application.LoadLevel("Gacya_story");
					}
				// Start of the victory path, reached only through step 20. It switches the
				// background track and hides the four number panels.
				if(val==31){
					BGM2play(2);
					num01.SetActive(false);
	        		num02.SetActive(false);
	        		num03.SetActive(false);
	        		num04.SetActive(false);
					speaktext.text = "\n[ffff00]\u3000\u3000\u3000クリアポイント達成！\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000撃破成功！！";
					}
				// Play(true) runs the alpha tween forward and Play(false) reverses it.
				// Deactivating fadein2 right after the 0.4 s wait makes this a brief flash before
				// the dialogue returns.
				if(val==32){
					speak.SetActive(false);
					fadein2.SetActive(true);
					ef3 = fadein2.GetComponent<TweenAlpha>();
					ef3.Play(true);
					yield return new WaitForSeconds(0.4f);
					ef3.Play(false);
					fadein2.SetActive(false);
					speak.SetActive(true);
					nameflame.SetActive(true);
					iTween.MoveTo(devil, new Vector3 (0.15f, -1 , 1f), 2f);
					devil.animation.CrossFade("chara_miko@down01", 0.3f);
					nametext.text = "[ffff00]ミコ？";
					speaktext.text = "うう…これは何…？\n私の力が抜けていくわ…\n悔しいけど…ま…いいわ…\nどうせ私は仮モノだもの";
					
					}
				if(val==33){
					nametext.text = "[ffff00]ミコ？";
					speaktext.text = "……ふん\n私は薄れかけた私の内面の一部\nもうどのみち消えゆく運命なのよ\n…あんたらの…おかげでね";
					}
				// Sinks the devil and smoke over 2 s and waits 0.5 s before the sound, then 2 s
				// more. It then sets 35 so the next block runs without another tap.
				if(val==34){
					speak.SetActive(false);
					devil.animation.CrossFade("chara_miko@down02", 0.3f);
					iTween.MoveTo(devil, new Vector3 (0.15f, -1.8f , 2.8f), 2f);
					iTween.MoveTo(smoke, new Vector3 (0.15f, -3f , 2.8f), 2f);
					yield return new WaitForSeconds(0.5f);
					BGMplay(7);
					homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
					bucyo.animation.CrossFade("chara_taromaru@action01", 0.3f);
					taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
					miwa.animation.CrossFade("chara_taromaru@action01", 0.3f);
					yield return new WaitForSeconds(2f);
					val=35;
					}
				
				// Ends the smoke hidden after the tween in step 34 has moved it away.
				if(val==35){
					speak.SetActive(true);
					BGM2play(1);
					smoke.SetActive(false);
					taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
					nametext.text = "[ffff00]タロウマル";
					speaktext.text = "ミコちゃん…";
					}
				if(val==36){
					homare.animation.CrossFade("chara_homare@idel", 0.3f);
					bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
					miwa.animation.CrossFade("chara_miwa@speak", 0.3f);
					nametext.text = "[ffff00]ミワさん";
					speaktext.text = "いえ…あれも言っていましたが\n今のはミコさんじゃないですよ\nミコさんの一部内面の具現化とか…";
					}
				if(val==37){
					miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
					taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
					nametext.text = "[ffff00]タロウマル";
					speaktext.text = "でもそれってミコちゃんが\nそういう…僕たちを羨んでいた…\nそういうことだよね？";
					}
				if(val==38){
	        		taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
	        		nametext.text = "[ffff00]タロウマル";
					speaktext.text = "僕たちが…僕が今楽しいのは\nミコちゃんがいてくれるおかげ…\nなんだけど…な…";
					}
				if(val==39){
	        		homare.animation.CrossFade("chara_homare@speak", 0.3f);
	        		taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
	        		nametext.text = "[ffff00]ホマレ副会長";
					speaktext.text = "ミコ君はどうも色々あったようだしな\nそういう思いもあったのかもしれん…\nだがそれは人間だれしもだろう";
					}
				if(val==40){
	        		homare.animation.CrossFade("chara_homare@idel", 0.3f);
	        		bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
	        		nametext.text = "[ffff00]サギヤマ部長";
					speaktext.text = "でも今のデカミコちゃん言ってたやん\n薄れかけたとか消えゆくとか…\nならたぶん今はそういう気持ちは\n無くなったんとちゃうやろか";
					}
				if(val==41){
	        		taromaru.animation.CrossFade("chara_miko@think", 0.3f);
	        		nametext.text = "[ffff00]タロウマル";
					speaktext.text = "そうだといいな…\n……ミコちゃん";
					}
				// Fades the screen while the closing narration plays across steps 42–44.
				if(val==42){
					nametext.text = string.Empty;
					nameflame.SetActive(false);
					ef2 = fadein.GetComponent<TweenAlpha>();
					ef2.Play(true);
					fadein.SetActive(true);
					speaktext.text = "ミコの中にあった嫉妬の心を\n映しだした存在を倒した…。\n街はいつもの姿を取り戻すのだろう…";
					}
				if(val==43)speaktext.text = "だが今回の異変の元凶…\n今のミコの姿をしたものが\nいったい何から生み出されたのかは\n謎のままである…";
				if(val==44)speaktext.text = "しかし彼らの友を思う心があれば\nいかなる異変がこようとも\nまた解決できることであろう。";
				// Plays clip 6 and waits 3 s before loading the same scene as the failure path.
				if(val==45){
					speak.SetActive(false);
					gameclear.SetActive(true);
					BGMplay(6);
					
					yield return new WaitForSeconds(3f);
					Application.LoadLevel("Gacya_story");
					}

	}
	
	/// <summary>
	/// Any value other than 0 is treated as off-to-on and stored as 0. This handler works on
	/// BGMONOFF and BGMBASE rather than on audioSource2 and BGMBOX, and it sets the icon
	/// immediately, as Update does on the next frame.
	/// </summary>
	public virtual void SoundONOFF(){
	
		if (StageSaveFlag.soundONOFF == 0) {
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "icon_sound-";
			print ("off");
			} else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "icon_sound";
			print ("on");
			}
	}
	
	/// <summary>
	/// Opens the confirmation panel and stores GacyaFlag.money under the key shown. The money is
	/// saved here, before the player chooses, so Select_OK does not save it again.
	/// </summary>
	public virtual void Shutdown(){
		lastmessage.SetActive(true);
        PlayerPrefs.SetInt ("「金」", GacyaFlag.money);
        BGMplay(0);
	}
	
	/// <summary>
	/// Leaves for the Gacya_story scene, which relies on Shutdown having already written the money.
	/// </summary>
	public virtual void Select_OK(){
		Application.LoadLevel ("Gacya_story");
	}
	
	/// <summary>
	/// Closes the confirmation panel and stays in the scene, leaving val unchanged.
	/// </summary>
	public virtual void Select_NO(){
		BGMplay(1);
		lastmessage.SetActive(false);
	}
	
	/// <summary>
	/// Assigning a new clip and calling Play restarts audioSource. Whatever it was playing, such as
	/// the index 0 sound from the top of speaknext, is cut off by a later call in the same step.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	/// <summary>
	/// The audioSource2 counterpart of BGMplay, used for the background track.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	/// <summary>
	/// Resets val so the next speaknext call shows step 1 again.
	/// </summary>
	public virtual void Main(){
		val = 0;
	}
		
	
}
