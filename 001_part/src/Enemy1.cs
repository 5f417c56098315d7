/*
 * Moves a spawned enemy toward negative x each physics step, awards points and removes itself when
 * it overlaps the object named attack_col, and ends the run through Gacya_game when it touches
 * chara_col. The points come from the shared GacyaFlag.GameP level and are added to the static
 * Gacya_game.Score. The aa reference must be set before Start runs, because END is called on the
 * Gacya_game component taken from it.
 */
using UnityEngine;
[System.Serializable]
public class Enemy1 : MonoBehaviour
{
    public GameObject chara;
    public GameObject enemy1;
    public float e_speed1;
    public AudioClip[] BGM;
    public AudioSource audioSource;
    public GameObject aa;
    public Gacya_game js;
    /// <summary>
    /// Stops a second award: OnTriggerStay fires on every physics step while the colliders overlap,
    /// and Destroy only takes effect at the end of the frame.
    /// </summary>
    private bool scored;
    public Enemy1()
    {
        this.e_speed1 = 0f;
        this.BGM = new AudioClip[3];
    }
    public virtual void Start()
    {
        this.js = this.aa.GetComponent(typeof(Gacya_game)) as Gacya_game;
        // Both bounds are negative, so the enemy moves about 0.04 to 0.05 units toward negative x
        // on each FixedUpdate.
        this.e_speed1 = Random.Range(-0.04f, -0.05f);
    }
    public virtual void FixedUpdate()
    {
        this.transform.position = this.transform.position + new Vector3(this.e_speed1, 0, 0);
    }
    public virtual void OnTriggerStay(Collider other)
    {
        if (!this.scored && other.gameObject.name == "attack_col")
        {
            this.scored = true;
            // A GameP of 0 gives 100 points. The chain below adds 10 per level, so level 5 gives
            // 150, and every level from 16 up gives 260. A negative level adds nothing.
            if (GacyaFlag.GameP == 0)
            {
                Gacya_game.Score += 100;
            }
            if (GacyaFlag.GameP == 1)
            {
                Gacya_game.Score += 110;
            }
            else if (GacyaFlag.GameP == 2)
            {
                Gacya_game.Score += 120;
            }
            else if (GacyaFlag.GameP == 3)
            {
                Gacya_game.Score += 130;
            }
            else if (GacyaFlag.GameP == 4)
            {
                Gacya_game.Score += 140;
            }
            else if (GacyaFlag.GameP == 5)
            {
                Gacya_game.Score += 150;
            }
            else if (GacyaFlag.GameP == 6)
            {
                Gacya_game.Score += 160;
            }
            else if (GacyaFlag.GameP == 7)
            {
                Gacya_game.Score += 170;
            }
            else if (GacyaFlag.GameP == 8)
            {
                Gacya_game.Score += 180;
            }
            else if (GacyaFlag.GameP == 9)
            {
                Gacya_game.Score += 190;
            }
            else if (GacyaFlag.GameP == 10)
            {
                Gacya_game.Score += 200;
            }
            else if (GacyaFlag.GameP == 11)
            {
                Gacya_game.Score += 210;
            }
            else if (GacyaFlag.GameP == 12)
            {
                Gacya_game.Score += 220;
            }
            else if (GacyaFlag.GameP == 13)
            {
                Gacya_game.Score += 230;
            }
            else if (GacyaFlag.GameP == 14)
            {
                Gacya_game.Score += 240;
            }
            else if (GacyaFlag.GameP == 15)
            {
                Gacya_game.Score += 250;
            }
            else if (GacyaFlag.GameP >= 16)
            {
                Gacya_game.Score += 260;
            }
            Component.Destroy(this.gameObject);
        }
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "chara_col")
        {
            Gacya_game.Damage = 1;
            // The coroutine is started on this enemy, so it runs only while this object exists and
            // is active.
            this.StartCoroutine(this.js.END());
        }
    }
    public virtual void Main()
    {
    }
}
