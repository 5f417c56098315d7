/*
 * Drives the home screen: at start it turns background music on or off from
 * StageSaveFlag.soundONOFF. Each Go_ coroutine plays a short cue and then loads another scene by
 * name.
 */
using UnityEngine;
[System.Serializable]
public class Gacya_Home : MonoBehaviour
{
    public AudioClip[] BGM;
    public AudioSource audioSource;
    public AudioClip[] BGM2;
    public AudioSource audioSource2;
    public GameObject BGMBOX;
    public GameObject stagemessage;
    public UILabel stagetext;
    public int stagearea;
    public Gacya_Home()
    {
        this.BGM = new AudioClip[3];
        this.BGM2 = new AudioClip[3];
        this.stagearea = 0;
    }
    public virtual void Start()
    {
        // Only the values 0 and 1 are handled. Any other value leaves the music objects as the
        // scene set them.
        if (StageSaveFlag.soundONOFF == 0)
        {
            this.BGMBOX.SetActive(true);
            this.audioSource2.mute = false;
            this.audioSource2.Play();
        }
        if (StageSaveFlag.soundONOFF == 1)
        {
            this.audioSource2.mute = true;
            this.audioSource2.Stop();
            this.BGMBOX.SetActive(false);
        }
    }
    public virtual void Update()
    {
    }
    public virtual void Go_home()
    {
    }
    /// <summary>
    /// As an iterator, this does nothing unless started with StartCoroutine. The 0.2-second wait
    /// lets the cue from BGM[0] begin before the scene is replaced.
    /// </summary>
    public virtual System.Collections.IEnumerator Go_game()
    {
        this.BGMplay(0);
        yield return new WaitForSeconds(0.2f);
        Application.LoadLevel("Gacya_game");
    }
    public virtual System.Collections.IEnumerator Go_gacya()
    {
        this.BGMplay(0);
        yield return new WaitForSeconds(0.2f);
        Application.LoadLevel("Gacya_gacya");
    }
    public virtual System.Collections.IEnumerator Go_story()
    {
        this.BGMplay(0);
        yield return new WaitForSeconds(0.2f);
        Application.LoadLevel("Gacya_story");
    }
    public virtual System.Collections.IEnumerator Go_archive()
    {
        this.BGMplay(0);
        yield return new WaitForSeconds(0.2f);
        Application.LoadLevel("Gacya_archive");
    }
    public virtual void BGMplay(int BGMno)
    {
        // BGMno must be a valid index into BGM, which the constructor sizes to 3 unless the
        // inspector changes it.
        this.audioSource.clip = this.BGM[BGMno];
        this.audioSource.Play();
    }
    public virtual void BGM2play(int BGMno)
    {
        this.audioSource2.clip = this.BGM2[BGMno];
        this.audioSource2.Play();
    }
    /// <summary>
    /// Opens a fixed external web page in the system browser.
    /// </summary>
    public virtual void TWT()
    {
        Application.OpenURL("http://studio.example/app.htm");
    }
    public virtual void Main()
    {
    }
}
