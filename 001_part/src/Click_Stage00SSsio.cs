/*
 * Plays a scripted intro scene one step at a time as the player clicks. Start applies the sound
 * setting, plays clip 0, shows the opening narration and sets StageSaveFlag.stage01sio to 1, which
 * lets the select screen show the next icon. Each speaknext call increments val. Update reads val
 * every frame and applies that step's text, animation, camera move or music, then loads
 * "stageselect" once val reaches 11.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Click_Stage00SSsio : MonoBehaviour
{
    /// <summary>
    /// BGMplay can use indices 0 to 5 and BGM2play indices 0 to 2.
    /// </summary>
    public Click_Stage00SSsio()
    {
        BGM = new AudioClip[6];
        BGM2 = new AudioClip[3];
    }

    public virtual void Start()
    {
        if (StageSaveFlag.soundONOFF == 0)
        {
            BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
        }

        if (StageSaveFlag.soundONOFF == 1)
        {
            audioSource2.mute = true;
            audioSource2.Stop();
            BGMBOX.SetActive(false);
        }


        BGMplay(0);
        speak.SetActive(true);
        speaktext.text = "\nどこなのかわからない暗くて\n静寂の空間…彼女はそこで目を覚ました";
        StageSaveFlag.stage01sio = 1;
    }

    public virtual void Update()
    {
        // These branches run every frame for as long as val holds that number, so the text,
        // animation and tween calls repeat until the next click.
        if (val == 1)
        {
            audioSource2.Stop();
            iTween.MoveTo(maincamera, new Vector3(0.15f, 0.95f, -5.1f), 3.0f);
            neo.animation.CrossFade("chara_miko@down01", 0.7f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「…う…うーん\n　あんなところに穴ができてたなんて…\n　結構転げ落ちちまったな」";
        }
        if (val == 2)
            speaktext.text = "[ffff00]シオ\n[ffffff]「まぁわざわざ人気のない場所まで\n　足を運んじまった私が悪いんだけどな\n　…はぁ…それにしても疲れたな…」";
        if (val == 3)
        {
            neo.animation.CrossFade("chara_miko@think", 0.4f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「でもこの廃村には探し続けてた\n　アレがあるらしいんだよな\n　私はアレを手に入れてアイツに…」";
        }
        if (val == 4)
            speaktext.text = "\n　静寂が支配しているこの空間に\n　不気味な重々しい声が響いた";
        // Setting val to 6 immediately lets the val == 6 block below run in the same frame. The
        // music switch therefore happens only once instead of on every frame.
        if (val == 5)
        {
            audioSource2.Play();
            BGM2play(1);
            val = 6;
        }
        if (val == 6)
        {
            neo.animation.CrossFade("chara_taromaru@action01", 0.3f);
            speaktext.text = "[ffff00]…このダンジョンに人間が\n迷い込んできてしまうなんて…\nただでさえ外の廃村では今\n大変なことになっているというのに…";
        }
        if (val == 7)
            speaktext.text = "[ffff00]このダンジョンも外と同じく謎を\n解かなければ先に進めないルールです\nあなたの力を見せてください\nそうすればできるだけの助力を…";
        if (val == 8)
        {
            neo.animation.CrossFade("chara_miko@think", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「なんだ…今の…？\n　お化けとかは信じないタチだけど\n　これはやばい…たぶんすごくまずい…」";
        }
        if (val == 9)
        {
            neo.animation.CrossFade("chara_miko@action01", 0.3f);
            speaktext.text = "[ffff00]シオ\n[ffffff]「とにかくなんとかして\n　ここから出ないとな！\n　脱出口を探すとするか…」";
        }
        if (val == 10)
        {
            neo.animation.CrossFade("chara_neo@idel", 0.3f);
            speaktext.text =
                "　異変の地へと迷い込んでいたシオ\n　危険な気配を感じここからの\n　脱出を目指す…はたして…";
        }
        if (val == 11) Application.LoadLevel("stageselect");
    }

    public virtual void stageselect() => Application.LoadLevel("stageselect");

    public virtual void speaknext()
    {
        // A tap made with more than one finger is ignored, so multi-touch cannot skip steps.
        if (Input.touchCount > 1) return;
        val++;
        print(val + 1);
        BGMplay(0);
    }

    public virtual void TWT() =>
        Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://game-site.example/app.htm&text=",
            WWW.EscapeURL("ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」")));

    public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }

    public virtual void BGM2play(int BGMno)
    {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    public virtual void Main()
    {
        val = 0;
    }

    public AudioClip[] BGM;

    public AudioSource audioSource;

    public AudioClip[] BGM2;

    public AudioSource audioSource2;

    public GameObject BGMBOX;

    public UILabel speaktext;

    public GameObject speak;

    public GameObject miko;

    public GameObject neo;

    public GameObject runaru;

    public int val;

    public UISprite picturesprite_item;

    public UISprite picturesprite_chara;

    public GameObject itempic;

    public GameObject charapic;

    public GameObject maincamera;

    public GameObject fadein;

    public TweenAlpha ef2;
}
