/*
 * Runs the home scene's per-frame loop. It keeps the sound icon and money label in step with the
 * shared StageSaveFlag and GacyaFlag statics, then turns a left click into a conversation. CLICK
 * picks the object under the pointer, and a matching name selects its dialogue: Update records
 * chara_val for SpeakFalse, freezes the scene with CHARASTOP, opens the speak panel and starts a
 * talk animation. Most characters also spawn a point effect and raise GacyaFlag.money, writing the
 * new total to PlayerPrefs. The panel stays open until SpeakFalse closes it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Gacya_home1 : MonoBehaviour
{
   /// <summary>
   /// The click branches are separate ifs, not else-ifs; since sc has one name, at most one branch
   /// runs per click, and a name matching none changes nothing.
   /// </summary>
   public virtual void Update()
   {
      // Re-derived every frame, so the icon follows soundONOFF even when SoundONOFF or another
      // scene changed it; values other than 0 and 1 leave the sprite as it is.
      if (StageSaveFlag.soundONOFF == 0) {
         this.BGMicon_onoff.spriteName = "icon_sound";
      }
      if (StageSaveFlag.soundONOFF == 1) {
         this.BGMicon_onoff.spriteName = "icon_sound-";
      }
      // Refreshed every frame, so an award made below appears on the next frame.
      this.Moneytext.text = GacyaFlag.money.ToString();
      // UIcamera2 is re-enabled here each frame, so the Sel_col hide below lasts only until the
      // next Update.
      this.UIcamera2.SetActive(true);
      // GetMouseButtonDown is true only on the frame the left button goes down, so holding it
      // awards once per press.
      if (Input.GetMouseButtonDown(0)) {
         // A click on empty space returns null and ends the frame here, before any name test.
         this.sc = this.CLICK();
         if (this.sc == null) {
            return;
         }
         if (this.sc.name == "Sel_col") {
            this.UIcamera2.SetActive(false);
         }
         // Shared order for the talking branches: play clip 0, set chara_val to the slot whose
         // idle SpeakFalse restores, call CHARASTOP to lock input and destroy puniCon's spawned
         // objects, then fill name and text and start the clicked object's animation. chara_val is
         // only read later, by SpeakFalse.
         if (this.sc.name == "chara_taromaru") {
            this.BGMplay(0);
            this.chara_val = 1;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "タロウマル";
            this.speaktext.text = "どう？ガチャまわせてる？\nせっかくだからコンプ目指してみたいよね\nタダだから言えることだけど\n…なんちゃって";
            // The +1 effect prefab is spawned at a fixed world position; InsPoint01 holds it until
            // the next +1 click replaces the reference.
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(-0.8f, 0.9f, 1.4f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            this.sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
            // Award and persist: money rises by 1 and the total is stored under the same
            // PlayerPrefs key Shutdown writes. Example: 41 becomes 42 and 42 is stored.
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Uses a sit2 clip instead of a speak clip; still +1 with EfePoint01.
         if (this.sc.name == "chara_runaru") {
            this.BGMplay(0);
            this.chara_val = 2;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ルナール先輩";
            this.speaktext.text = "今回の異変はガチャなんだ…\nようは運次第ってことだね\nいつもより楽なのか大変なのか\nまあ気長にいこうか";
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(1.0f, 0.9f, -0.04f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            this.sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Same +1 pattern with its own position and speak clip.
         if (this.sc.name == "chara_bucyo") {
            this.BGMplay(0);
            this.chara_val = 3;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "サギヤマ部長";
            this.speaktext.text = "ガチャが３種類あるみたいやけど\n一部中身が被ってるみたいやなぁ\nそれでもやっぱ高いガチャの方が\n珍しいもんがでるんやろうけど";
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(2.2f, 0.9f, -0.5f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            this.sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Here the animation starts before the effect spawns; the award is unchanged at +1.
         if (this.sc.name == "chara_miwa") {
            this.BGMplay(0);
            this.chara_val = 4;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ミワさん";
            this.speaktext.text = "私たちと話すとポイントがたまる…？\nふひひ…実に興味深い呪いですね\nまるでクッキーなクリッカーみたいです\nど…どんどんつついてください！";
            this.sc.animation.CrossFade("chara_miwa@speak", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(20.42f, 0.9f, 0.55f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Higher tier: EfePoint03 goes with +3. Example: money 10 becomes 13 and 13 is stored.
         if (this.sc.name == "chara_minami") {
            this.BGMplay(0);
            this.chara_val = 13;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ミナミちゃん";
            this.speaktext.text = "ええ～今回はガチャ…運次第なんすか\nそれじゃあお役に立てそうにないっす\nあたし運だけは本当に無いんすよねぇ\n残念無念っすー！";
            this.sc.animation.CrossFade("chara_minami@speak", 0.3f);
            this.InsPoint03 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint03, new Vector3(21.5f, 0.9f, -1.2f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint03.SetActive(true);
            GacyaFlag.money += 3;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Top tier: EfePoint05 goes with +5. The clip played is one named for another character,
         // so the clicked object's Animation must hold that clip.
         if (this.sc.name == "chara_lcium") {
            this.BGMplay(0);
            this.chara_val = 15;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ルシウムさま";
            this.speaktext.text = "あら？…高校ってところに\n遊びに来たのですけれど\nどうも迷ってしまったみたいですわ";
            this.sc.animation.CrossFade("chara_taromaru@smile", 0.3f);
            this.InsPoint05 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint05, new Vector3(18.3f, 0.9f, 0.7f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint05.SetActive(true);
            GacyaFlag.money += 5;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // The box awards nothing and spawns no effect; chara_val 12 lets SpeakFalse close it with
         // box@close.
         if (this.sc.name == "obj_box") {
            this.BGMplay(0);
            this.chara_val = 12;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "箱";
            this.speaktext.text = "\n…今回私はいわゆるハズレ枠です\nれげぶシリーズ本編でお会いしましょう";
            this.sc.animation.CrossFade("box@open", 0.3f);
         }
         // Standard +1 branch with slot 5.
         if (this.sc.name == "chara_homare") {
            this.BGMplay(0);
            this.chara_val = 5;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ホマレ副会長";
            this.speaktext.text = "とにかくガチャを回すしかあるまい\n一定のメンツが揃えば解放される\nストーリーもあるのだろう？\n目指せエンディング…というやつだな";
            this.sc.animation.CrossFade("chara_homare@speak", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(42.2f, 0.9f, 0.1f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Slot 6 is used here, and SpeakFalse returns it with a runaru sit clip.
         if (this.sc.name == "chara_kaicyo") {
            this.BGMplay(0);
            this.chara_val = 6;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "カガミシマ会長";
            this.speaktext.text = "図鑑みてますか？\n今何を持っているのかは勿論\n引き当てたキャラにどんな\n効果があるのか確認できますよ";
            this.sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(41.0f, 0.9f, 0.5f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Top tier +5, using a clip named for mainchara.
         if (this.sc.name == "chara_nagara") {
            this.BGMplay(0);
            this.chara_val = 16;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ナガラ先生";
            this.speaktext.text = "うーむむ\n最近の生徒は立派だな！！\n先生なにもしなくてもいいから助かるぞ！";
            this.sc.animation.CrossFade("chara_miko@speak", 0.3f);
            this.InsPoint05 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint05, new Vector3(38.0f, 0.9f, 1.6f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint05.SetActive(true);
            GacyaFlag.money += 5;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Top tier +5 recorded as slot 17.
         if (this.sc.name == "chara_kasumi") {
            this.BGMplay(0);
            this.chara_val = 17;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "カスミ嬢";
            this.speaktext.text = "あらあら…うふふ\nあなたミコさんね？噂は聞いてますよ\n私？私は…まあまたいずれ会えますよ\n次回作とかで…なぁんてね";
            this.sc.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            this.InsPoint05 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint05, new Vector3(40.0f, 0.9f, 1.2f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint05.SetActive(true);
            GacyaFlag.money += 5;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Standard +1 recorded as slot 7.
         if (this.sc.name == "chara_sio") {
            this.BGMplay(0);
            this.chara_val = 7;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "シオ";
            this.speaktext.text = "おっミコじゃないか！\nお前もなんか大変そうだなー\n今回は私たちの出る幕はなさそうだなァ\nでも応援はしてるぜ！";
            this.sc.animation.CrossFade("chara_miko@sit2", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(60.5f, 0.9f, -1.5f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Middle tier +3 with EfePoint03.
         if (this.sc.name == "chara_takuto") {
            this.BGMplay(0);
            this.chara_val = 14;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "タクト";
            this.speaktext.text = "あー…うちの一年生か？\n別にサボリとかじゃねぇよ\nいいからお前は早く学校に帰りな";
            this.sc.animation.CrossFade("chara_takuto@speak", 0.3f);
            this.InsPoint03 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint03, new Vector3(58.4f, 0.9f, 0.05f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint03.SetActive(true);
            GacyaFlag.money += 3;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Cat branches play clip 8 instead of 0, award no money and spawn no effect; the four
         // cats share chara_cat@speak and differ only in chara_val 8 to 11.
         if (this.sc.name == "chara_cat") {
            this.BGMplay(8);
            this.chara_val = 8;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "灰色の猫";
            this.speaktext.text = "\n\u3000にゃーん";
            this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
         }
         // Second cat, slot 9.
         if (this.sc.name == "chara_cat1") {
            this.BGMplay(8);
            this.chara_val = 9;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "黒色の猫";
            this.speaktext.text = "\n\u3000うにゃーん";
            this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
         }
         // Third cat, slot 10.
         if (this.sc.name == "chara_cat2") {
            this.BGMplay(8);
            this.chara_val = 10;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "茶色の猫";
            this.speaktext.text = "\n\u3000にゃにゃーん";
            this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
         }
         // Fourth cat, slot 11.
         if (this.sc.name == "chara_cat3") {
            this.BGMplay(8);
            this.chara_val = 11;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "白色の猫";
            this.speaktext.text = "\n\u3000にゃ～ん";
            this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
         }
         // Slots 18 to 25 recorded by this group are the ones Start activates only when e_num is
         // 1.
         if (this.sc.name == "chara_taromaru2") {
            this.BGMplay(0);
            this.chara_val = 18;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "タロウマル";
            this.speaktext.text = "ミコちゃんは夏服の方が\n似合うよね…健康的というか\nレトロゲーム部には勿体ないくらいだよ\nあ！でもよそへは行かないでほしいな";
            this.sc.animation.CrossFade("chara_taromaru@sit2", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(1.0f, 0.9f, -0.04f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Standard +1, slot 19.
         if (this.sc.name == "chara_runaru2") {
            this.BGMplay(0);
            this.chara_val = 19;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ルナール先輩";
            this.speaktext.text = "私はいつもの謎解きの方が好きかな\nまあ今回は番外編みたいだし…\n次の異変までのつなぎかな？\nあ…別に異変を望んでるわけじゃないよ";
            this.sc.animation.CrossFade("chara_runaru@speak", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(-0.75f, 0.9f, 0.3f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Standard +1, slot 20, with the same effect position as the slot 3 branch.
         if (this.sc.name == "chara_bucyo2") {
            this.BGMplay(0);
            this.chara_val = 20;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "サギヤマ部長";
            this.speaktext.text = "俺はソシャゲあんまやらんからなー\nガチャやろ？ソシャゲの攻略って…\nガチャがゲーム攻略のカギなんやろ？\nじゃあ回すしかないわな";
            this.sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(2.2f, 0.9f, -0.5f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Standard +1, slot 21, using a clip named for another character.
         if (this.sc.name == "chara_miwa2") {
            this.BGMplay(0);
            this.chara_val = 21;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ミワさん";
            this.speaktext.text = "くひひひ…今回のこの異変…\nいっそのことガチャシミュレーターや\n運勢占いみたいなものとして\n利用してもいいかもですねェ…";
            this.sc.animation.CrossFade("chara_taromaru@sit5", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(20.83f, 0.9f, 0.6f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Middle tier +3, slot 22.
         if (this.sc.name == "chara_minami2") {
            this.BGMplay(0);
            this.chara_val = 22;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ミナミちゃん";
            this.speaktext.text = "今回のこのゲームは番外編でシリーズで\n言うなら２.５と言ったところっす\n急にアンタ何言ってるんだって？\nうーん…なんなんすかね？";
            this.sc.animation.CrossFade("chara_minami@speak", 0.3f);
            this.InsPoint03 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint03, new Vector3(20.0f, 0.9f, 1.6f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint03.SetActive(true);
            GacyaFlag.money += 3;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Standard +1, slot 23.
         if (this.sc.name == "chara_homare2") {
            this.BGMplay(0);
            this.chara_val = 23;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "ホマレ副会長";
            this.speaktext.text = "電子ゲームはあまり詳しくないのだ\nソーシャルゲームもしかり…\n私はガラパゴス携帯だしな…え？\nスマートフォンじゃなくてもできる？";
            this.sc.animation.CrossFade("chara_homare@speak", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(39.3f, 0.9f, 2.2f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Standard +1, slot 24.
         if (this.sc.name == "chara_kaicyo2") {
            this.BGMplay(0);
            this.chara_val = 24;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "カガミシマ会長";
            this.speaktext.text = "いきなり高額のガチャで当たりを狙うか\n地道に低額ガチャで恩恵を多く揃えるか\nこれも戦術かもしれないですね…\nまあ運ですが…勝負もそんなものです";
            this.sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
            this.InsPoint01 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint01, new Vector3(41.7f, 0.9f, 0.5f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint01.SetActive(true);
            GacyaFlag.money++;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
         // Middle tier +3, slot 25; the last branch, after which the frame ends.
         if (this.sc.name == "chara_takuto2") {
            this.BGMplay(0);
            this.chara_val = 25;
            this.CHARASTOP();
            this.speak.SetActive(true);
            this.nametext.text = "タクト";
            this.speaktext.text = "オレが誰かって？\nまー今は別に気にしなくていいんだよ\nこういうヤツもいるんだな…くらいでよ";
            this.sc.animation.CrossFade("chara_takuto@speak", 0.3f);
            this.InsPoint03 = (GameObject) UnityEngine.Object.Instantiate(this.EfePoint03, new Vector3(60.9f, 0.9f, 2.3f), Quaternion.Euler(0f, 0f, 0f));
            this.InsPoint03.SetActive(true);
            GacyaFlag.money += 3;
            PlayerPrefs.SetInt("「金」", GacyaFlag.money);
         }
      }
   }
}
