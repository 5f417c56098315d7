/*
 * Grants currency for the time the app spent away, scaled by the upgrade level GacyaFlag.HoutiP.
 * When the app is paused or quits, the current time is stored as a string under one key. At
 * startup and on resume, the seconds elapsed since that time become one unit per full 20 seconds.
 * That count is multiplied by the level's rate, added to GacyaFlag.money, and the total is saved.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HouchiPoint : MonoBehaviour
{
	public string NTime_B;
	public int Second_A;
	public int Get_P;

	public virtual void Start()
	{
		DontDestroyOnLoad(this.gameObject);
		print ("初期起動");
		// The field's current value is the fallback when the key is absent, and if that is also
		// empty nothing is granted.
		NTime_B = PlayerPrefs.GetString ("「時間」", NTime_B);
		
		if (!string.IsNullOrEmpty (NTime_B)) {
			
			DateTime Former = DateTime.Parse (NTime_B);
			Second_A = Mathf.FloorToInt ((float)(DateTime.Now - Former).TotalSeconds);
			// Integer division counts whole 20-second periods, so 130 seconds away gives 6.
			Get_P = Second_A/20;
			print(Get_P);
			// The rate is 1 plus 0.5 per level, held at 6 from level 10 up. The cast truncates, so
			// 5 periods at level 1 add 7, not 7.5.
			if ( GacyaFlag.HoutiP == 0 ) GacyaFlag.money += Get_P;
			if ( GacyaFlag.HoutiP == 1 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 1.5f);
			if ( GacyaFlag.HoutiP == 2 ) GacyaFlag.money += Get_P * 2;
			if ( GacyaFlag.HoutiP == 3 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 2.5f);
			if ( GacyaFlag.HoutiP == 4 ) GacyaFlag.money += Get_P * 3;
			if ( GacyaFlag.HoutiP == 5 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 3.5f);
			if ( GacyaFlag.HoutiP == 6 ) GacyaFlag.money += Get_P * 4;
			if ( GacyaFlag.HoutiP == 7 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 4.5f);
			if ( GacyaFlag.HoutiP == 8 ) GacyaFlag.money += Get_P * 5;
			if ( GacyaFlag.HoutiP == 9 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 5.5f);
			if ( GacyaFlag.HoutiP >= 10 ) GacyaFlag.money += Get_P * 6;
			Get_P = 0;
			PlayerPrefs.SetInt ("「金」", GacyaFlag.money);
		}
	}
	
	public virtual void OnApplicationPause(bool pauseStatus)
	{
		// Going to the background stores the current time, so the resume branch and the next start
		// can measure the absence.
		if (pauseStatus) {
			print ("バックグランドに移行した");
			System.DateTime NTime = System.DateTime.Now;
			NTime_B = NTime.ToString ();
			PlayerPrefs.SetString ("「時間」", NTime_B);
		} else {
			print ("バックグランドから復帰した");
			
			PlayerPrefs.GetString ("「時間」", NTime_B);
			
			if (!string.IsNullOrEmpty (NTime_B)) {
				
				DateTime Former = DateTime.Parse (NTime_B);
				this.Second_A = Mathf.FloorToInt ((float)(DateTime.Now - Former).TotalSeconds);
				Get_P = Second_A/20;
				print(Get_P);
				if ( GacyaFlag.HoutiP == 0 ) GacyaFlag.money += Get_P;
				if ( GacyaFlag.HoutiP == 1 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 1.5f);
				if ( GacyaFlag.HoutiP == 2 ) GacyaFlag.money += Get_P * 2;
				if ( GacyaFlag.HoutiP == 3 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 2.5f);
				if ( GacyaFlag.HoutiP == 4 ) GacyaFlag.money += Get_P * 3;
				if ( GacyaFlag.HoutiP == 5 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 3.5f);
				if ( GacyaFlag.HoutiP == 6 ) GacyaFlag.money += Get_P * 4;
				if ( GacyaFlag.HoutiP == 7 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 4.5f);
				if ( GacyaFlag.HoutiP == 8 ) GacyaFlag.money += Get_P * 5;
				if ( GacyaFlag.HoutiP == 9 ) GacyaFlag.money = (int)(GacyaFlag.money + Get_P * 5.5f);
				if ( GacyaFlag.HoutiP >= 10 ) GacyaFlag.money += Get_P * 6;
				Get_P = 0;
				PlayerPrefs.SetInt ("「金」", GacyaFlag.money);
			}
		}
	}
	
	public virtual void OnApplicationQuit()
	{
		print ("ゲーム終了時");
		System.DateTime NTime = System.DateTime.Now;
		NTime_B = NTime.ToString ();
		PlayerPrefs.SetString ("「時間」", NTime_B);
	}

}
