/*
 * Walking enemy. Each frame it animates and updates its health bar; when the player is within 6
 * units on x it sets GLvars.seen, faces the player and walks toward them at 0.02 units per frame.
 * At zero health it drops a treasure and destroys itself. Touching the tagged player costs the
 * player 10 health and knocks the player away.
 */
using UnityEngine;

[System.Serializable]
public class monsterReal : MonoBehaviour
{
    public bool hit;
    public GameObject sword;
    public GameObject gun;
    public GameObject hook;
    public GameObject treasure;
    public bool attack;
    /// <summary>
    /// Static, so shared by all monsterReal instances; each Update sets them before reading them.
    /// </summary>
    [System.NonSerialized]
    public static bool left;
    [System.NonSerialized]
    public static bool right;
    public int health;
    public int healthIndex;
    public Sprite[] healthOp;
    public GameObject healthBar;
    public Sprite[] monsLeft;
    public Sprite[] monsRight;
    public float currTime;
    public float initTime;
    public GameObject bullet;
    public int spriteIndex;
    public GameObject barrier;
    public bool monSeen;
    
    public virtual void Start()
    {
        this.monSeen = false;
        this.spriteIndex = 0;
        this.healthIndex = 0;
        monsterReal.left = false;
        monsterReal.right = false;
        this.hit = false;
        this.health = 20;
        this.attack = false;
        monsterReal.left = true;
        monsterReal.right = true;
        this.initTime = Time.time;
        this.currTime = Time.time;
    }
    
    public virtual void Update()
    {
        // Every 8th frame the walk frame advances, cycling 0 to 3, so monsLeft and monsRight need
        // at least 4 sprites.
        if (Time.frameCount % 8 == 0)
        {
            this.spriteIndex++;
            this.spriteIndex %= 4;
        }
        // A health bar step for every 5 health: 20 gives index 3, and 5 down to 1 give 0. At 0 or
        // below the last index is kept.
        if (this.health > 0)
            this.healthIndex = Mathf.Max(this.health / 5 - 1, 0);
        ((SpriteRenderer)this.healthBar.GetComponent(typeof(SpriteRenderer))).sprite = this.healthOp[this.healthIndex];
        // For example, the player at 10 and this monster at 5 gives a distance of 5, inside range;
        // a player at the same x counts as being to the right.
        if (Mathf.Abs(GLvars.playerX - this.transform.position.x) <= 6)
        {
            this.monSeen = true;
            GLvars.seen = true;
            if (GLvars.playerX - this.transform.position.x >= 0)
            {
                monsterReal.right = true;
                monsterReal.left = false;
            }
            else
            {
                monsterReal.left = true;
                monsterReal.right = false;
            }
        }
        else
        {
            // Out of range both facing flags clear, so neither the sprite update nor the walk
            // runs, and the last sprite stays.
            this.monSeen = false;
            GLvars.seen = false;
            monsterReal.left = false;
            monsterReal.right = false;
        }
        if (monsterReal.right)
            ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = this.monsRight[this.spriteIndex];
        else if (monsterReal.left)
            ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = this.monsLeft[this.spriteIndex];
        // The treasure spawns at the monster's x and y with z of -0.4; Destroy takes effect after
        // this frame, so the rest of Update still runs once.
        if (this.health <= 0)
        {
            Instantiate(this.treasure, new Vector3(this.transform.position.x, this.transform.position.y, -0.4f), 
                Quaternion.identity);
            GLvars.deadMonster = true;
            Destroy(this.gameObject);
        }
        if (this.monSeen)
            this.attack = true;
        if (!this.monSeen)
            this.attack = false;
        // The step is per frame and not scaled by Time.deltaTime, so the walking speed follows the
        // frame rate.
        if (this.attack)
            if (monsterReal.right)
            {
                Vector3 rightPos = this.transform.position;
                rightPos.x = this.transform.position.x + 0.02f;
                this.transform.position = rightPos;
            }
            else if (monsterReal.left)
            {
                Vector3 leftPos = this.transform.position;
                leftPos.x = this.transform.position.x - 0.02f;
                this.transform.position = leftPos;
            }
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
        // Knock-back moves the player by GLvars.react along x, away from this monster, and a
        // player at the same x is pushed right; a player pushed left stays left of the monster, so
        // the second check cannot push again.
        if (col.gameObject.CompareTag("player"))
        {
            // The ouch sound depends on GLvars.characterGender; any other value plays nothing, but
            // the damage is still taken.
            if (GLvars.characterGender == "female")
                AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/femaleOuch"), this.transform.position, GLvars.ouchVol);
            else if (GLvars.characterGender == "male")
                AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/maleOuch"), this.transform.position, GLvars.ouchVol);
            GLvars.charHealth -= 10;
            if (col.transform.position.x < this.transform.position.x)
            {
                Vector3 leftPos = col.transform.position;
                leftPos.x = col.transform.position.x - GLvars.react;
                col.transform.position = leftPos;
            }
            if (col.transform.position.x >= this.transform.position.x)
            {
                Vector3 rightPos = col.transform.position;
                rightPos.x = col.transform.position.x + GLvars.react;
                col.transform.position = rightPos;
            }
        }
    }
}
