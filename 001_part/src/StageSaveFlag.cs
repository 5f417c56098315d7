/*
 * Holds the story progress flags as static ints so any scene can read them, and loads them from
 * PlayerPrefs once in Start. DontDestroyOnLoad keeps this object alive across scene loads. Title
 * resets the same statics and writes them back under identical keys, so a key changed in one file
 * must be changed in the other. On Android, Update also quits the app when Home, Escape or Menu is
 * held.
 */
using UnityEngine;

public class StageSaveFlag : MonoBehaviour {
	
	/// <summary>
	/// Not loaded from PlayerPrefs in Start; Random_test treats 0 as sound on and 1 as sound off.
	/// </summary>
	public static int soundONOFF;//サウンドフラグ
	public static int stage01;//ステージ１
	public static int stage02;//ステージ２
	public static int stage03;//ステージ３
	public static int stage04;//ステージ４
	public static int stage05;//ステージ５
	public static int stage06;//ステージ６
	public static int stage06taro;//ステージ６太郎丸
	public static int stage07;//ステージ７
	public static int stage07taro;//ステージ７太郎丸
	public static int stage08;//ステージ８
	public static int stage08taro;//ステージ８太郎丸
	public static int stageBAD01;//バッドエンドＡ
	public static int stageBAD02;//バッドエンドＢ
	public static int stage09;//ステージ９
	public static int stage09taro;//ステージ９太郎丸
	public static int stage10;//ステージ１０
	public static int stage11;//ステージ１１
	public static int stage12;//ステージ１２
	public static int stageED01;//エンディングＡ
	public static int stageED02;//エンディングＢ
	public static int stageBAD03;//バッドエンドＣ
	
	public static int stage00sio;//ステージ０ 詩央
	public static int stage01sio;//ステージ１ 詩央
	public static int stage02sio;//ステージ２ 詩央
	public static int stage03sio;//ステージ３ 詩央
	public static int stage10sio;//ステージ１０ 詩央
	public static int stage11sio;//ステージ１１ 詩央
	public static int stage12sio;//ステージ１２ 詩央
	public static int stageED03;//エンディングＣ 詩央
		
	public static int stage02if;//ステージ２ＩＦフラグ 
	public static int stage03if;//ステージ３ＩＦフラグ 
	public static int stageEDif;//エンディングＩＦ
	
	// Use this for initialization
	public virtual void Start () {
		// Only the object carrying this component survives scene changes; the statics keep their
		// values either way because they belong to the class.
		DontDestroyOnLoad(gameObject);
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install starts
		// with every flag at 0.
		stage01=PlayerPrefs.GetInt("「ステージ１フラグ」");
		stage02=PlayerPrefs.GetInt("「ステージ２フラグ」");
		stage03=PlayerPrefs.GetInt("「ステージ３フラグ」");
		stage04=PlayerPrefs.GetInt("「ステージ４フラグ」");
		stage05=PlayerPrefs.GetInt("「ステージ５フラグ」");
		stage06=PlayerPrefs.GetInt("「ステージ６フラグ」");
		stage06taro=PlayerPrefs.GetInt("「ステージ６太郎丸フラグ」");
		stage07=PlayerPrefs.GetInt("「ステージ７フラグ」");
		stage07taro=PlayerPrefs.GetInt("「ステージ７太郎丸フラグ」");
		stage08=PlayerPrefs.GetInt("「ステージ８フラグ」");
		stage08taro=PlayerPrefs.GetInt("「ステージ８太郎丸フラグ」");
		stageBAD01=PlayerPrefs.GetInt("「バッドエンドＡ」");
		stageBAD02=PlayerPrefs.GetInt("「バッドエンドＢ」");
		stage09=PlayerPrefs.GetInt("「ステージ９フラグ」");
		stage09taro=PlayerPrefs.GetInt("「ステージ９太郎丸フラグ」");
		stage10=PlayerPrefs.GetInt("「ステージ１０フラグ」");
		stage11=PlayerPrefs.GetInt("「ステージ１１フラグ」");
		stage12=PlayerPrefs.GetInt("「ステージ１２フラグ」");
		stageED01=PlayerPrefs.GetInt("「エンディングＡ」");
		stageED02=PlayerPrefs.GetInt("「エンディングＢ」");
		stageBAD03=PlayerPrefs.GetInt("「バッドエンドＣ」");
		stage00sio=PlayerPrefs.GetInt("「ステージ０詩央フラグ」");
		stage01sio=PlayerPrefs.GetInt("「ステージ１詩央フラグ」");
		stage02sio=PlayerPrefs.GetInt("「ステージ２詩央フラグ」");
		stage03sio=PlayerPrefs.GetInt("「ステージ３詩央フラグ」");
		stage10sio=PlayerPrefs.GetInt("「ステージ１０詩央フラグ」");
		stage11sio=PlayerPrefs.GetInt("「ステージ１１詩央フラグ」");
		stage12sio=PlayerPrefs.GetInt("「ステージ１２詩央フラグ」");
		stageED03=PlayerPrefs.GetInt("「エンディングＣ」");
		stage02if=PlayerPrefs.GetInt("「ステージ２IFフラグ」");
		stage03if=PlayerPrefs.GetInt("「ステージ３IFフラグ」");
		stageEDif=PlayerPrefs.GetInt("「エンディングIF」");
	}
	

public virtual void Update()
{
if(Application.platform == RuntimePlatform.Android)//戻るボタンで終了させる処理
{
// GetKey is true on every frame the key is held, so the app quits on the first frame of the press.
if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) ||Input.GetKey(KeyCode.Menu) ) Application.Quit();
}
}
}
