/*
 * Spawns a fixed run of seven enemies at random lanes and random gaps, and moves the character
 * between three lanes with jump, fight and attack animations. Start alternates ENEMY with a wait
 * of the gap ENEMY just rolled. e_CHARA holds the current lane, 1 to 3, read and updated by MOVE_L
 * and MOVE_R, and every move switches Key off while it plays and back on near its end.
 */
using UnityEngine;
using System.Collections;//必要だった

public class Click_Game: MonoBehaviour {
	public GameObject chara;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject InsEnemy;
	public GameObject Key;
	
	public int e_NO = 0;
	public float e_LINE = 0;
	public int e_CHARA = 0;

    IEnumerator Start() {
    	e_CHARA = 2;
    	ENEMY();
    	// e_LINE was just set by ENEMY, so each wait uses the freshly rolled 1.5 to 2.5 second
    	// gap.
    	yield return new WaitForSeconds(e_LINE);//IEnumerator型使うならこれが必要↑
    	ENEMY();
    	yield return new WaitForSeconds(e_LINE);
    	ENEMY();
    	yield return new WaitForSeconds(e_LINE);//IEnumerator型使うならこれが必要↑
    	ENEMY();
    	yield return new WaitForSeconds(e_LINE);//IEnumerator型使うならこれが必要↑
    	ENEMY();
    	yield return new WaitForSeconds(e_LINE);
    	ENEMY();
    	yield return new WaitForSeconds(e_LINE);//IEnumerator型使うならこれが必要↑
    	ENEMY();
    }
    
	void Update () {
		if(Input.touchCount > 1){//マルチタッチ
		}
	}
	
    void ENEMY(){
    	// Integer Range excludes its upper bound, so e_NO is -1, 0 or 1, used as the spawn z and
    	// matching the lanes' z values of -1, 0 and 1.
    	e_NO = Random.Range(-1,2);
    	e_LINE = Random.Range(1.5f,2.5f);
    	
    		InsEnemy = (GameObject)Instantiate(enemy1, new Vector3(1,0.3f,e_NO), Quaternion.identity);//見えないところで生成して
    }

    IEnumerator MOVE_A(){//アニメーションを宣言
    	chara.animation.CrossFade("chara_miko@attack", 0.1f);
    	Key.SetActive(false);
    	yield return new WaitForSeconds(0.3f);
    	
    	chara.animation.CrossFade("chara_miko@fight", 0.1f);
    	yield return new WaitForSeconds(0.05f);
    	Key.SetActive(true);
    }
    
    IEnumerator MOVE_L(){//アニメーションを宣言
		// Left edge; a left move from lane 1 does nothing.
		if(e_CHARA == 1){
			e_CHARA = 1;
		}else if(e_CHARA == 2){
	    	chara.animation.CrossFade("chara_miko@jump", 0.1f);
	    	Key.SetActive(false);
	    	iTween.MoveTo(chara, new Vector3(-5.5f,0,1), 0.8f);
	    	yield return new WaitForSeconds(0.3f);
	    	chara.animation.CrossFade("chara_miko@fight", 0.05f);
	    	yield return new WaitForSeconds(0.04f);
	    	Key.SetActive(true);
	    	// e_CHARA changes only after the 0.34 s of waits, while iTween still takes 0.8 s to
	    	// finish the move.
	    	e_CHARA = 1;
	  	}else if(e_CHARA == 3){
	    	chara.animation.CrossFade("chara_miko@jump", 0.1f);
	    	Key.SetActive(false);
	    	iTween.MoveTo(chara, new Vector3(-6,0,0), 0.8f);
	    	yield return new WaitForSeconds(0.3f);
	    	chara.animation.CrossFade("chara_miko@fight", 0.05f);
	    	yield return new WaitForSeconds(0.04f);
	    	Key.SetActive(true);
	    	e_CHARA = 2;
	  	}
    }

    IEnumerator MOVE_R(){//アニメーションを宣言
    	// Mirror of MOVE_L: going from lane 1 to 2 to 3 shifts z from 1 through 0 to -1, and lane
    	// 3 is the right edge where nothing happens.
    	if(e_CHARA == 1){
    	    chara.animation.CrossFade("chara_miko@jump", 0.1f);
	    	Key.SetActive(false);
	    	iTween.MoveTo(chara, new Vector3(-6,0,0), 0.8f);
	    	yield return new WaitForSeconds(0.3f);
	    	chara.animation.CrossFade("chara_miko@fight", 0.05f);
	    	yield return new WaitForSeconds(0.04f);
	    	Key.SetActive(true);
	    	e_CHARA = 2;
	  	}else if(e_CHARA == 2){
	    	chara.animation.CrossFade("chara_miko@jump", 0.1f);
	    	Key.SetActive(false);
	    	iTween.MoveTo(chara, new Vector3(-6.5f,0,-1), 0.8f);
	    	yield return new WaitForSeconds(0.3f);
	    	chara.animation.CrossFade("chara_miko@fight", 0.05f);
	    	yield return new WaitForSeconds(0.04f);
	    	Key.SetActive(true);
	    	e_CHARA = 3;
	  	}else if(e_CHARA == 3){
	  		e_CHARA = 3;
	  	}
    }


}
