/*
 * Ranged enemy that stands still. It animates, shows its health bar and faces the player within 6
 * units on x. While GLvars.seen holds, it fires a bullet prefab at most once every 5 seconds,
 * first setting the static direction flag of four bullet classes. Death and player contact work as
 * in monsterReal, and seen is also cleared on death.
 */
using UnityEngine;

[System.Serializable]
public class monsterReal1 : MonoBehaviour
{
    public bool hit;
    public GameObject sword;
    public GameObject gun;
    public GameObject hook;
    public GameObject treasure;
    public bool attack;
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
    public int position;
    public float currTime;
    public float initTime;
    public GameObject bullet;
    public int spriteIndex;
    public bool asked;
    
    public virtual void Start()
    {
        this.asked = false;
        // Stores x truncated toward zero: 3.7 gives 3, and -3.7 gives -3.
        this.position = (int)this.transform.position.x;
        this.spriteIndex = 0;
        this.healthIndex = 0;
        monsterReal1.left = false;
        monsterReal1.right = false;
        this.hit = false;
        this.health = 20;
        this.attack = false;
        monsterReal1.left = true;
        monsterReal1.right = true;
        this.initTime = Time.time;
        this.currTime = Time.time;
    }
    
    public virtual void Update()
    {
        // The animation is slower than monsterReal, advancing every 12th frame through indices 0
        // to 3.
        if (Time.frameCount % 12 == 0)
        {
            this.spriteIndex++;
            this.spriteIndex %= 4;
        }
        // The same health-to-sprite mapping as monsterReal: health from 1 to 4 gives index 0.
        if (this.health > 0)
            this.healthIndex = Mathf.Max(this.health / 5 - 1, 0);
        ((SpriteRenderer)this.healthBar.GetComponent(typeof(SpriteRenderer))).sprite = this.healthOp[this.healthIndex];
        if (Mathf.Abs(GLvars.playerX - this.transform.position.x) <= 6)
        {
            GLvars.seen = true;
            // Within 1 unit both flags clear and the sprite keeps its last frame; out of range the
            // flags keep their last values and only GLvars.seen is cleared.
            if (Mathf.Abs(GLvars.playerX - this.transform.position.x) < 1)
            {
                monsterReal1.right = false;
                monsterReal1.left = false;
            }
            else if (GLvars.playerX - this.transform.position.x > 0)
            {
                monsterReal1.right = true;
                monsterReal1.left = false;
            }
            else
            {
                monsterReal1.left = true;
                monsterReal1.right = false;
            }
        }
        else
            GLvars.seen = false;
        if (monsterReal1.right)
            ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = this.monsRight[this.spriteIndex];
        else if (monsterReal1.left)
            ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = this.monsLeft[this.spriteIndex];
        if (this.health <= 0)
        {
            Instantiate(this.treasure, new Vector3(this.transform.position.x, this.transform.position.y, -0.4f), 
                Quaternion.identity);
            GLvars.deadMonster = true;
            // Cleared on death so that the attack below is off in this same frame.
            GLvars.seen = false;
            Destroy(this.gameObject);
        }
        // attack follows the global GLvars.seen, which monsterReal instances in range also set.
        if (GLvars.seen)
            this.attack = true;
        if (!GLvars.seen)
            this.attack = false;
        if (this.attack)
        {
            // initTime changes only when a shot is fired: with Start at t=0 and the player first
            // seen at t=12, the monster fires at once, and the next shot comes at t=17 or later.
            this.currTime = Time.time;
            if (this.currTime - this.initTime >= 5)
            {
                this.initTime = Time.time;
                // The direction is taken from the player's x at fire time; the flags are static on
                // the bullet classes, so one value is shared by every bullet of a type.
                if (GLvars.playerX > this.transform.position.x)
                {
                    enemyBulletScript.right = true;
                    apolloBullet.right = true;
                    calypsoBullet.right = true;
                    sirenBullet.right = true;
                }
                else
                {
                    enemyBulletScript.right = false;
                    apolloBullet.right = false;
                    calypsoBullet.right = false;
                    sirenBullet.right = false;
                }
                AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/magicSound"), this.transform.position, GLvars.magicVol);
                // The bullet spawns at the monster's position with z of -0.4, the same depth used
                // for the treasure.
                Instantiate(this.bullet, new Vector3(this.transform.position.x, this.transform.position.y, -0.4f), 
                    Quaternion.identity);
            }
        }
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
        // Same contact damage, sound and knock-back as monsterReal.
        if (col.gameObject.CompareTag("player"))
        {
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
