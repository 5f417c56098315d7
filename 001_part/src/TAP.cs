using UnityEngine;

public class TAP : MonoBehaviour {

	//クリック位置にエフェクトを表示する
	//エフェクトのプレハブ(何かのエフェクトのプレハブで代用は可)
	public GameObject objEF;
	public GameObject objEF2;

	//タッチの位置
	public Vector3 outputEF;


	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update ()
    {
        //Winodws or MACでクリックした時
        if ( Input.GetMouseButtonDown(0) )
        {
			//クリックした位置を取得
			outputEF = camera.ScreenToWorldPoint( new Vector3( Input.mousePosition.x, Input.mousePosition.y, 0 ) );
            //クリックした座標にプレハブを生成
            objEF2 = (GameObject)Instantiate( objEF, outputEF, Quaternion.identity );

            //エフェクトの表示時間
            Destroy(objEF2, 0.4f);
        }

	}
}
