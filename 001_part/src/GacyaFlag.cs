/*
 * Holds the game's progress as static ints shared by every script, loads them from PlayerPrefs,
 * and grants idle currency over time. The static constructor zeroes every value first, and Start
 * then overwrites each one with its stored value. Start also keeps the object alive across scene
 * loads, so Update runs on later screens too. Once G_01 is at least 1, Update adds coins every 30
 * seconds at a rate set by HoutiP and saves the new total. On Android it also quits the app on the
 * Home, Escape or Menu keys.
 */
using UnityEngine;
[System.Serializable]
public class GacyaFlag : MonoBehaviour
{
    [System.NonSerialized]
    public static int soundONOFF;
    /// <summary>
    /// Currency balance. Update adds to it and writes it back under the same PlayerPrefs key that
    /// Start reads it from.
    /// </summary>
    [System.NonSerialized]
    public static int money;
    /// <summary>
    /// Switch for idle income: Update grants coins only while this value is 1 or more.
    /// </summary>
    [System.NonSerialized]
    public static int G_01;
    [System.NonSerialized]
    public static int G_02;
    [System.NonSerialized]
    public static int G_03;
    [System.NonSerialized]
    public static int G_04;
    [System.NonSerialized]
    public static int G_05;
    [System.NonSerialized]
    public static int G_06;
    [System.NonSerialized]
    public static int G_07;
    [System.NonSerialized]
    public static int G_08;
    [System.NonSerialized]
    public static int G_09;
    [System.NonSerialized]
    public static int G_10;
    [System.NonSerialized]
    public static int G_11;
    [System.NonSerialized]
    public static int G_12;
    [System.NonSerialized]
    public static int G_13;
    [System.NonSerialized]
    public static int G_14;
    [System.NonSerialized]
    public static int G_15;
    [System.NonSerialized]
    public static int G_16;
    [System.NonSerialized]
    public static int G_17;
    [System.NonSerialized]
    public static int G_18;
    [System.NonSerialized]
    public static int G_19;
    [System.NonSerialized]
    public static int G_20;
    [System.NonSerialized]
    public static int G_21;
    [System.NonSerialized]
    public static int G_22;
    [System.NonSerialized]
    public static int G_23;
    [System.NonSerialized]
    public static int G_24;
    [System.NonSerialized]
    public static int G_25;
    [System.NonSerialized]
    public static int G_26;
    [System.NonSerialized]
    public static int G_27;
    [System.NonSerialized]
    public static int G_28;
    [System.NonSerialized]
    public static int G_29;
    [System.NonSerialized]
    public static int G_30;
    [System.NonSerialized]
    public static int G_31;
    [System.NonSerialized]
    public static int G_32;
    [System.NonSerialized]
    public static int G_33;
    [System.NonSerialized]
    public static int G_34;
    [System.NonSerialized]
    public static int G_35;
    [System.NonSerialized]
    public static int G_36;
    [System.NonSerialized]
    public static int G_37;
    [System.NonSerialized]
    public static int G_38;
    [System.NonSerialized]
    public static int G_39;
    [System.NonSerialized]
    public static int G_40;
    [System.NonSerialized]
    public static int G_41;
    [System.NonSerialized]
    public static int G_42;
    [System.NonSerialized]
    public static int G_43;
    [System.NonSerialized]
    public static int G_44;
    [System.NonSerialized]
    public static int G_45;
    [System.NonSerialized]
    public static int G_46;
    [System.NonSerialized]
    public static int G_47;
    [System.NonSerialized]
    public static int G_48;
    [System.NonSerialized]
    public static int G_49;
    [System.NonSerialized]
    public static int G_50;
    [System.NonSerialized]
    public static int G_51;
    [System.NonSerialized]
    public static int G_52;
    /// <summary>
    /// When this or G_54 is 1 or more, Enemy2 can be scored.
    /// </summary>
    [System.NonSerialized]
    public static int G_53;
    [System.NonSerialized]
    public static int G_54;
    [System.NonSerialized]
    public static int G_55;
    [System.NonSerialized]
    public static int G_56;
    [System.NonSerialized]
    public static int G_57;
    [System.NonSerialized]
    public static int G_58;
    [System.NonSerialized]
    public static int G_59;
    [System.NonSerialized]
    public static int G_60;
    [System.NonSerialized]
    public static int G_61;
    [System.NonSerialized]
    public static int G_62;
    [System.NonSerialized]
    public static int G_63;
    [System.NonSerialized]
    public static int G_64;
    [System.NonSerialized]
    public static int G_65;
    [System.NonSerialized]
    public static int G_CLEAR;
    /// <summary>
    /// Level that Enemy1 and Enemy2 read to choose how many points each kill is worth. Levels 16
    /// and above all pay the top amount.
    /// </summary>
    [System.NonSerialized]
    public static int GameP;
    /// <summary>
    /// Idle income level: each 30-second tick pays HoutiP + 1 coins, from 1 coin at level 0 up to
    /// 11 coins at level 10 and above.
    /// </summary>
    [System.NonSerialized]
    public static int HoutiP;
    [System.NonSerialized]
    public static int KangenP;
    /// <summary>
    /// Seconds gathered by this instance toward the next idle payout. As a public field it is
    /// serialized, so a value set in the scene becomes the starting count.
    /// </summary>
    public float GiveP;
    public GacyaFlag()
    {
    }
    /// <summary>
    /// Runs once before the type is first used. It gives every shared value a defined zero even if
    /// no GacyaFlag object has started yet.
    /// </summary>
    static GacyaFlag()
    {
        GacyaFlag.soundONOFF = 0;
        GacyaFlag.money = 0;
        GacyaFlag.G_01 = 0;
        GacyaFlag.G_02 = 0;
        GacyaFlag.G_03 = 0;
        GacyaFlag.G_04 = 0;
        GacyaFlag.G_05 = 0;
        GacyaFlag.G_06 = 0;
        GacyaFlag.G_07 = 0;
        GacyaFlag.G_08 = 0;
        GacyaFlag.G_09 = 0;
        GacyaFlag.G_10 = 0;
        GacyaFlag.G_11 = 0;
        GacyaFlag.G_12 = 0;
        GacyaFlag.G_13 = 0;
        GacyaFlag.G_14 = 0;
        GacyaFlag.G_15 = 0;
        GacyaFlag.G_16 = 0;
        GacyaFlag.G_17 = 0;
        GacyaFlag.G_18 = 0;
        GacyaFlag.G_19 = 0;
        GacyaFlag.G_20 = 0;
        GacyaFlag.G_21 = 0;
        GacyaFlag.G_22 = 0;
        GacyaFlag.G_23 = 0;
        GacyaFlag.G_24 = 0;
        GacyaFlag.G_25 = 0;
        GacyaFlag.G_26 = 0;
        GacyaFlag.G_27 = 0;
        GacyaFlag.G_28 = 0;
        GacyaFlag.G_29 = 0;
        GacyaFlag.G_30 = 0;
        GacyaFlag.G_31 = 0;
        GacyaFlag.G_32 = 0;
        GacyaFlag.G_33 = 0;
        GacyaFlag.G_34 = 0;
        GacyaFlag.G_35 = 0;
        GacyaFlag.G_36 = 0;
        GacyaFlag.G_37 = 0;
        GacyaFlag.G_38 = 0;
        GacyaFlag.G_39 = 0;
        GacyaFlag.G_40 = 0;
        GacyaFlag.G_41 = 0;
        GacyaFlag.G_42 = 0;
        GacyaFlag.G_43 = 0;
        GacyaFlag.G_44 = 0;
        GacyaFlag.G_45 = 0;
        GacyaFlag.G_46 = 0;
        GacyaFlag.G_47 = 0;
        GacyaFlag.G_48 = 0;
        GacyaFlag.G_49 = 0;
        GacyaFlag.G_50 = 0;
        GacyaFlag.G_51 = 0;
        GacyaFlag.G_52 = 0;
        GacyaFlag.G_53 = 0;
        GacyaFlag.G_54 = 0;
        GacyaFlag.G_55 = 0;
        GacyaFlag.G_56 = 0;
        GacyaFlag.G_57 = 0;
        GacyaFlag.G_58 = 0;
        GacyaFlag.G_59 = 0;
        GacyaFlag.G_60 = 0;
        GacyaFlag.G_61 = 0;
        GacyaFlag.G_62 = 0;
        GacyaFlag.G_63 = 0;
        GacyaFlag.G_64 = 0;
        GacyaFlag.G_65 = 0;
        GacyaFlag.G_CLEAR = 0;
        GacyaFlag.GameP = 0;
        GacyaFlag.HoutiP = 0;
        GacyaFlag.KangenP = 0;
    }
    public virtual void Start()
    {
        // Keeps this object alive across scene changes, which is what lets Update keep paying idle
        // income outside the scene that created it.
        Object.DontDestroyOnLoad(this.gameObject);
        // Overwrites the static defaults with saved values. PlayerPrefs.GetInt returns 0 for a
        // missing key, so a fresh install starts with everything at 0. Any script that reads these
        // statics before this Start runs sees the constructor's zeros instead.
        GacyaFlag.money = PlayerPrefs.GetInt("「金」");
        // Each key string must match, character for character, the key the value was saved under,
        // or the load quietly returns 0.
        GacyaFlag.G_01 = PlayerPrefs.GetInt("「ガチャ01」");
        GacyaFlag.G_02 = PlayerPrefs.GetInt("「ガチャ02」");
        GacyaFlag.G_03 = PlayerPrefs.GetInt("「ガチャ03」");
        GacyaFlag.G_04 = PlayerPrefs.GetInt("「ガチャ04」");
        GacyaFlag.G_05 = PlayerPrefs.GetInt("「ガチャ05」");
        GacyaFlag.G_06 = PlayerPrefs.GetInt("「ガチャ06」");
        GacyaFlag.G_07 = PlayerPrefs.GetInt("「ガチャ07」");
        GacyaFlag.G_08 = PlayerPrefs.GetInt("「ガチャ08」");
        GacyaFlag.G_09 = PlayerPrefs.GetInt("「ガチャ09」");
        GacyaFlag.G_10 = PlayerPrefs.GetInt("「ガチャ10」");
        GacyaFlag.G_11 = PlayerPrefs.GetInt("「ガチャ11」");
        GacyaFlag.G_12 = PlayerPrefs.GetInt("「ガチャ12」");
        GacyaFlag.G_13 = PlayerPrefs.GetInt("「ガチャ13」");
        GacyaFlag.G_14 = PlayerPrefs.GetInt("「ガチャ14」");
        GacyaFlag.G_15 = PlayerPrefs.GetInt("「ガチャ15」");
        GacyaFlag.G_16 = PlayerPrefs.GetInt("「ガチャ16」");
        GacyaFlag.G_17 = PlayerPrefs.GetInt("「ガチャ17」");
        GacyaFlag.G_18 = PlayerPrefs.GetInt("「ガチャ18」");
        GacyaFlag.G_19 = PlayerPrefs.GetInt("「ガチャ19」");
        GacyaFlag.G_20 = PlayerPrefs.GetInt("「ガチャ20」");
        GacyaFlag.G_21 = PlayerPrefs.GetInt("「ガチャ21」");
        GacyaFlag.G_22 = PlayerPrefs.GetInt("「ガチャ22」");
        GacyaFlag.G_23 = PlayerPrefs.GetInt("「ガチャ23」");
        GacyaFlag.G_24 = PlayerPrefs.GetInt("「ガチャ24」");
        GacyaFlag.G_25 = PlayerPrefs.GetInt("「ガチャ25」");
        GacyaFlag.G_26 = PlayerPrefs.GetInt("「ガチャ26」");
        GacyaFlag.G_27 = PlayerPrefs.GetInt("「ガチャ27」");
        GacyaFlag.G_28 = PlayerPrefs.GetInt("「ガチャ28」");
        GacyaFlag.G_29 = PlayerPrefs.GetInt("「ガチャ29」");
        GacyaFlag.G_30 = PlayerPrefs.GetInt("「ガチャ30」");
        GacyaFlag.G_31 = PlayerPrefs.GetInt("「ガチャ31」");
        GacyaFlag.G_32 = PlayerPrefs.GetInt("「ガチャ32」");
        GacyaFlag.G_33 = PlayerPrefs.GetInt("「ガチャ33」");
        GacyaFlag.G_34 = PlayerPrefs.GetInt("「ガチャ34」");
        GacyaFlag.G_35 = PlayerPrefs.GetInt("「ガチャ35」");
        GacyaFlag.G_36 = PlayerPrefs.GetInt("「ガチャ36」");
        GacyaFlag.G_37 = PlayerPrefs.GetInt("「ガチャ37」");
        GacyaFlag.G_38 = PlayerPrefs.GetInt("「ガチャ38」");
        GacyaFlag.G_39 = PlayerPrefs.GetInt("「ガチャ39」");
        GacyaFlag.G_40 = PlayerPrefs.GetInt("「ガチャ40」");
        GacyaFlag.G_41 = PlayerPrefs.GetInt("「ガチャ41」");
        GacyaFlag.G_42 = PlayerPrefs.GetInt("「ガチャ42」");
        GacyaFlag.G_43 = PlayerPrefs.GetInt("「ガチャ43」");
        GacyaFlag.G_44 = PlayerPrefs.GetInt("「ガチャ44」");
        GacyaFlag.G_45 = PlayerPrefs.GetInt("「ガチャ45」");
        GacyaFlag.G_46 = PlayerPrefs.GetInt("「ガチャ46」");
        GacyaFlag.G_47 = PlayerPrefs.GetInt("「ガチャ47」");
        GacyaFlag.G_48 = PlayerPrefs.GetInt("「ガチャ48」");
        GacyaFlag.G_49 = PlayerPrefs.GetInt("「ガチャ49」");
        GacyaFlag.G_50 = PlayerPrefs.GetInt("「ガチャ50」");
        GacyaFlag.G_51 = PlayerPrefs.GetInt("「ガチャ51」");
        GacyaFlag.G_52 = PlayerPrefs.GetInt("「ガチャ52」");
        GacyaFlag.G_53 = PlayerPrefs.GetInt("「ガチャ53」");
        GacyaFlag.G_54 = PlayerPrefs.GetInt("「ガチャ54」");
        GacyaFlag.G_55 = PlayerPrefs.GetInt("「ガチャ55」");
        GacyaFlag.G_56 = PlayerPrefs.GetInt("「ガチャ56」");
        GacyaFlag.G_57 = PlayerPrefs.GetInt("「ガチャ57」");
        GacyaFlag.G_58 = PlayerPrefs.GetInt("「ガチャ58」");
        GacyaFlag.G_59 = PlayerPrefs.GetInt("「ガチャ59」");
        GacyaFlag.G_60 = PlayerPrefs.GetInt("「ガチャ60」");
        GacyaFlag.G_61 = PlayerPrefs.GetInt("「ガチャ61」");
        GacyaFlag.G_62 = PlayerPrefs.GetInt("「ガチャ62」");
        GacyaFlag.G_63 = PlayerPrefs.GetInt("「ガチャ63」");
        GacyaFlag.G_64 = PlayerPrefs.GetInt("「ガチャ64」");
        GacyaFlag.G_65 = PlayerPrefs.GetInt("「ガチャ65」");
        GacyaFlag.G_CLEAR = PlayerPrefs.GetInt("「クリア」");
        GacyaFlag.GameP = PlayerPrefs.GetInt("「ゲームＰ」");
        GacyaFlag.HoutiP = PlayerPrefs.GetInt("「放置Ｐ」");
        GacyaFlag.KangenP = PlayerPrefs.GetInt("「還元Ｐ」");
    }
    public virtual void Update()
    {
        // Nothing is gathered while G_01 is below 1, so time spent before then earns nothing
        // later.
        if (GacyaFlag.G_01 >= 1)
        {
            // Time.deltaTime is the seconds since the last frame, so GiveP follows real play time
            // whatever the frame rate.
            this.GiveP += Time.deltaTime;
            // Pays out once more than 30 seconds have gathered. Resetting to 0 instead of
            // subtracting 30 drops the overshoot: a frame that takes GiveP from 29.9 to 30.1
            // starts the next wait from 0.
            if (!(this.GiveP <= 30))
            {
                this.GiveP = 0;
                // The chain pays HoutiP + 1 coins, so HoutiP 3 adds 4. Every value of 10 or more
                // adds 11, and a negative HoutiP adds nothing. The separate ifs test different
                // values, so only one branch runs per tick.
                if (GacyaFlag.HoutiP == 0)
                {
                    GacyaFlag.money++;
                }
                if (GacyaFlag.HoutiP == 1)
                {
                    GacyaFlag.money += 2;
                }
                if (GacyaFlag.HoutiP == 2)
                {
                    GacyaFlag.money += 3;
                }
                if (GacyaFlag.HoutiP == 3)
                {
                    GacyaFlag.money += 4;
                }
                if (GacyaFlag.HoutiP == 4)
                {
                    GacyaFlag.money += 5;
                }
                if (GacyaFlag.HoutiP == 5)
                {
                    GacyaFlag.money += 6;
                }
                if (GacyaFlag.HoutiP == 6)
                {
                    GacyaFlag.money += 7;
                }
                if (GacyaFlag.HoutiP == 7)
                {
                    GacyaFlag.money += 8;
                }
                if (GacyaFlag.HoutiP == 8)
                {
                    GacyaFlag.money += 9;
                }
                if (GacyaFlag.HoutiP == 9)
                {
                    GacyaFlag.money += 10;
                }
                if (GacyaFlag.HoutiP >= 10)
                {
                    GacyaFlag.money += 11;
                }
                // Saves the balance right after each payout, so idle earnings are written out at
                // once. Only money is written here.
                PlayerPrefs.SetInt("「金」", GacyaFlag.money);
                print("ポイントを付与");
            }
        }
        // This check runs every frame whatever the value of G_01. On Android, holding any of these
        // keys closes the app; the back button is reported as Escape.
        if (Application.platform == RuntimePlatform.Android)
            if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
                Application.Quit();
    }
    public virtual void Main()
    {
    }
}
