/*
 * Uses the same movement and collision handling as Enemy1, but this enemy can only be scored once
 * GacyaFlag.G_53 or G_54 is at least 1. Until then attack_col has no effect on it, and it keeps
 * moving until it reaches chara_col. There it sets Gacya_game.Damage and starts the END coroutine.
 * Its point values are larger than Enemy1's and are likewise chosen by GacyaFlag.GameP.
 */
using UnityEngine;
[System.Serializable]
public class Enemy2 : MonoBehaviour
{
    public GameObject chara;
    public GameObject enemy1;
    public float e_speed1;
    public AudioClip[] BGM;
    public AudioSource audioSource;
    public GameObject aa;
    public Gacya_game js;
    private bool scored;
    public Enemy2()
    {
        this.e_speed1 = 0f;
        this.BGM = new AudioClip[3];
    }
    public virtual void Start()
    {
        this.js = this.aa.GetComponent(typeof(Gacya_game)) as Gacya_game;
        // Both bounds are negative, so the enemy moves about 0.04 to 0.05 units toward negative x
        // on each physics step.
        this.e_speed1 = Random.Range(-0.04f, -0.05f);
    }
    public virtual void FixedUpdate()
    {
        this.transform.position = this.transform.position + new Vector3(this.e_speed1, 0, 0);
    }
    public virtual void OnTriggerStay(Collider other)
    {
        // Both the unlock check and the scored flag must pass before the name test. The flag stops
        // a second award during the frames before the deferred Destroy runs.
        if (!this.scored && (GacyaFlag.G_53 >= 1 || GacyaFlag.G_54 >= 1))
            if (other.gameObject.name == "attack_col")
            {
                // GameP 0 gives 300 points. From 1 up the chain mostly steps by 30: 2 gives 360, 3
                // gives 420 and 4 gives 450. Every level from 16 up gives 810, and negative levels
                // add nothing.
                if (GacyaFlag.GameP == 0)
                {
                    Gacya_game.Score += 300;
                }
                if (GacyaFlag.GameP == 1)
                {
                    Gacya_game.Score += 330;
                }
                else if (GacyaFlag.GameP == 2)
                {
                    Gacya_game.Score += 360;
                }
                else if (GacyaFlag.GameP == 3)
                {
                    Gacya_game.Score += 420;
                }
                else if (GacyaFlag.GameP == 4)
                {
                    Gacya_game.Score += 450;
                }
                else if (GacyaFlag.GameP == 5)
                {
                    Gacya_game.Score += 480;
                }
                else if (GacyaFlag.GameP == 6)
                {
                    Gacya_game.Score += 510;
                }
                else if (GacyaFlag.GameP == 7)
                {
                    Gacya_game.Score += 540;
                }
                else if (GacyaFlag.GameP == 8)
                {
                    Gacya_game.Score += 570;
                }
                else if (GacyaFlag.GameP == 9)
                {
                    Gacya_game.Score += 600;
                }
                else if (GacyaFlag.GameP == 10)
                {
                    Gacya_game.Score += 630;
                }
                else if (GacyaFlag.GameP == 11)
                {
                    Gacya_game.Score += 660;
                }
                else if (GacyaFlag.GameP == 12)
                {
                    Gacya_game.Score += 690;
                }
                else if (GacyaFlag.GameP == 13)
                {
                    Gacya_game.Score += 720;
                }
                else if (GacyaFlag.GameP == 14)
                {
                    Gacya_game.Score += 750;
                }
                else if (GacyaFlag.GameP == 15)
                {
                    Gacya_game.Score += 780;
                }
                else if (GacyaFlag.GameP >= 16)
                {
                    Gacya_game.Score += 810;
                }
                this.scored = true;
                Component.Destroy(this.gameObject);
            }
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "chara_col")
        {
            Gacya_game.Damage = 1;
            // The coroutine is started on this enemy, so END stops if this object is destroyed or
            // deactivated.
            this.StartCoroutine(this.js.END());
        }
    }
    public virtual void Main()
    {
    }
}
