/*
 * Adds frame time in an object that survives scene loads, and every 20 seconds adds one to
 * GacyaFlag.money and saves it.
 */
using UnityEngine;

[System.Serializable]
public class GivePoint : MonoBehaviour {

	public float GiveP;

	public virtual void Start()
	{
		DontDestroyOnLoad(this.gameObject);
	}

	// Update is called once per frame
	public virtual void Update () {
		GiveP += Time.deltaTime;
		if ( GiveP > 20 ) {
			GiveP = 0;
			GacyaFlag.money += 1;
			PlayerPrefs.SetInt ("「金」", GacyaFlag.money);
			print ("ポイントを付与");
		}
	}
}
