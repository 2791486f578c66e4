/// <summary>
/// Melee enemy: walks toward the player within 6 units, damages and knocks back on contact, and
/// drops treasure at 0 health.
/// </summary>
[System.Serializable]
public class monsterReal : UnityEngine.MonoBehaviour
{
    public bool hit;
    public UnityEngine.GameObject sword;
    public UnityEngine.GameObject gun;
    public UnityEngine.GameObject hook;
    public UnityEngine.GameObject treasure;
    public bool attack;
    /// <summary>
    /// left and right are static, so every monsterReal in the scene shares one facing and walking
    /// direction.
    /// </summary>
    [System.NonSerialized]
    public static bool left;
    [System.NonSerialized]
    public static bool right;
    public int health;
    public int healthIndex;
    public UnityEngine.Sprite[] healthOp;
    public UnityEngine.GameObject healthBar;
    public UnityEngine.Sprite[] monsLeft;
    public UnityEngine.Sprite[] monsRight;
    public float currTime;
    public float initTime;
    public UnityEngine.GameObject bullet;
    public int spriteIndex;
    public UnityEngine.GameObject barrier;
    public bool monSeen;
    
    public virtual void Start()
    {
        this.monSeen = false;
        this.spriteIndex = 0;
        this.healthIndex = 0;
        // These false values are replaced by true a few lines below; at the end of Start both are
        // true.
        monsterReal.left = false;
        monsterReal.right = false;
        this.hit = false;
        this.health = 20;
        this.attack = false;
        monsterReal.left = true;
        monsterReal.right = true;
        this.initTime = UnityEngine.Time.time;
        this.currTime = UnityEngine.Time.time;
    }
    
    public virtual void Update()
    {
        // The animation moves forward every 8 frames and cycles through 4 sprites, so monsLeft and
        // monsRight each need at least 4 entries.
        if (UnityEngine.Time.frameCount % 8 == 0)
        {
            this.spriteIndex++;
            this.spriteIndex %= 4;
        }
        // A health bar step for every 5 health: 20 gives index 3, and 5 down to 1 give 0. At 0 or
        // below the last index is kept.
        if (this.health > 0)
            this.healthIndex = UnityEngine.Mathf.Max(this.health / 5 - 1, 0);
        ((UnityEngine.SpriteRenderer)this.healthBar.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.healthOp[this.healthIndex];
        // Within 6 units the enemy notices the player and turns toward them. The shared
        // GLvars.seen flag is overwritten by whichever enemy updates last.
        if (!(UnityEngine.Mathf.Abs(GLvars.playerX - this.transform.position.x) > 6))
        {
            this.monSeen = true;
            GLvars.seen = true;
            if (!(GLvars.playerX - this.transform.position.x < 0))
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
            this.monSeen = false;
            GLvars.seen = false;
            monsterReal.left = false;
            monsterReal.right = false;
        }
        if (monsterReal.right)
            ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.monsRight[this.spriteIndex];
        else if (monsterReal.left)
            ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.monsLeft[this.spriteIndex];
        // Treasure is created at z -0.4; Destroy takes effect at the end of the frame, so the rest
        // of this Update still runs.
        if (this.health <= 0)
        {
            UnityEngine.Object.Instantiate(this.treasure, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, -0.4f), 
                UnityEngine.Quaternion.identity);
            GLvars.deadMonster = true;
            UnityEngine.Object.Destroy(this.gameObject);
        }
        if (this.monSeen)
            this.attack = true;
        if (!this.monSeen)
            this.attack = false;
        // The enemy moves 0.02 units per frame, so its speed depends on the frame rate: at 60 fps
        // that is 1.2 units per second.
        if (this.attack)
            if (monsterReal.right)
            {
                UnityEngine.Vector3 rightPos = this.transform.position;
                rightPos.x = this.transform.position.x + 0.02f;
                this.transform.position = rightPos;
            }
            else if (monsterReal.left)
            {
                UnityEngine.Vector3 leftPos = this.transform.position;
                leftPos.x = this.transform.position.x - 0.02f;
                this.transform.position = leftPos;
            }
    }
    
    /// <summary>
    /// Each new contact with the player costs 10 health and pushes the player GLvars.react units
    /// away from the enemy.
    /// </summary>
    public virtual void OnCollisionEnter(UnityEngine.Collision col)
    {
        if (col.gameObject.CompareTag("player"))
        {
            if (GLvars.characterGender == "female")
                UnityEngine.AudioSource.PlayClipAtPoint((UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/femaleOuch"), this.transform.position, GLvars.ouchVol);
            else if (GLvars.characterGender == "male")
                UnityEngine.AudioSource.PlayClipAtPoint((UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/maleOuch"), this.transform.position, GLvars.ouchVol);
            GLvars.charHealth -= 10;
            // The second check reads the position after the first push. A player exactly level
            // with the enemy is pushed right only.
            if (!(col.transform.position.x >= this.transform.position.x))
            {
                UnityEngine.Vector3 leftPos = col.transform.position;
                leftPos.x = col.transform.position.x - GLvars.react;
                col.transform.position = leftPos;
            }
            if (!(col.transform.position.x < this.transform.position.x))
            {
                UnityEngine.Vector3 rightPos = col.transform.position;
                rightPos.x = col.transform.position.x + GLvars.react;
                col.transform.position = rightPos;
            }
        }
    }
}
