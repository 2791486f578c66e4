/*
 * Drives a patrolling monster. Its health depends on which level flag is set. It chases the player
 * while the player is within 6 units and between the two barrier objects; otherwise it walks back
 * toward its start x or stands still. While chasing, it fires a bullet prefab on a timer. Before
 * each shot it writes the firing direction into the static right flags of four bullet classes,
 * which each bullet copies when it starts. Sword hits lower health from outside, and at zero the
 * monster drops treasure, sets the GLvars death flags and destroys itself.
 */
using UnityEngine;

public class monsterReal2 :MonoBehaviour
{
	public bool hit;
	public GameObject sword;
	public GameObject gun;
	public GameObject hook;
	public GameObject treasure;
	public bool attack;
	public static bool left;
	public static bool right;
	public float health;
	public int healthIndex;
	public Sprite[] healthOp;
	public GameObject healthBar;
	public Sprite[] monsLeft;
	public Sprite[] monsRight;
	/// <summary>
	/// This is the start x truncated to an int. Returning to it stops once x reaches or passes that
	/// whole number.
	/// </summary>
	public int position;
	public float currTime;
	public float initTime;
	public GameObject bullet;
	public int spriteIndex;
	public GameObject barrier;
	public GameObject barrier2;
	public bool asked;
	/// <summary>
	/// Kept so that both the health bar and the level 8 half-health prompt can scale against the
	/// full amount.
	/// </summary>
	public float beginHealth;

	public static bool monsterSeen;
	
	// Use this for initialization
	void Start ()
	{
		monsterSeen = false;
		asked = false;
		position = ((int)transform.position.x);
		spriteIndex = 0;
		healthIndex = 0;

		left = false;
		right = false;
		hit = false;
		// The tiers are 50 health on levels 2 to 4, 150 on level 8, and 100 otherwise.
		if(GLvars.level2 || GLvars.level3 || GLvars.level4)
		{
			health = 50;
			beginHealth = 50;
		}
		else if(GLvars.level8)
		{
			health = 150;
			beginHealth = 150;
		}
		else
		{
			health = 100;
			beginHealth = 100;
		}
		attack = false;
		// Both flags end Start as true, which overrides the false set just above.
		left = true;
		right = true;
		initTime = Time.time;
		currTime = Time.time;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// The asked flag limits the prompt to once. For example, at 150 health it first fires when
		// health drops to 75 or lower.
		if(GLvars.level8 && health <= beginHealth/2 && !asked)
		{
			instructionScript.closed = false;
			GLvars.ask = true;
			asked = true;
		}

		// The sprite advances every 8 frames and wraps through indices 0 to 3, so monsLeft and
		// monsRight need at least four sprites.
		if(Time.frameCount % 8 == 0)
		{
			spriteIndex++;
			spriteIndex %= 4;
		}

		if(health > 0)
		{
			// At full health this gives 19, so healthOp needs 20 entries. At 75 of 100 it gives
			// 14. At 3 of 100 the value is -0.4, which truncates to 0. At or below zero the last
			// index is kept.
			healthIndex = (int)((health/beginHealth)*100/5 - 1);
		}

		healthBar.GetComponent<SpriteRenderer>().sprite = healthOp[healthIndex];

		// The player must be within 6 units and strictly between the barriers to be chased.
		if(Mathf.Abs(GLvars.playerX-transform.position.x) <= 6 && GLvars.playerX > barrier.transform.position.x && GLvars.playerX < barrier2.transform.position.x)
		{
			monsterSeen = true;
			GLvars.seen = true;
			// Within 1 unit the monster stops instead of jittering back and forth across the
			// player.
			if(Mathf.Abs(GLvars.playerX - transform.position.x) < 1)
			{
				right = false;
				left = false;
			}
			else if(GLvars.playerX - transform.position.x > 0)
			{
				right = true;
				left = false;
			}
			else
			{
				left = true;
				right = false;
			}	
		}
		else
		{
			// Out of range, the monster only walks back if it has drifted past its start on the
			// side away from the player. Otherwise it halts.
			if(GLvars.playerX <= barrier.transform.position.x)
			{
				if(transform.position.x < position)
				{
					right = true;
					left = false;
				}
				else
				{
					left = false;
					right = false;
				}
			}
			
			if(GLvars.playerX >= barrier2.transform.position.x)
			{
				if(transform.position.x > position)
				{
					left = true;
					right = false;
				}
				else
				{
					left = false;
					right = false;
				}
			}
			monsterSeen = false;
			GLvars.seen = false;
		}

		if(right && !GLvars.pauseMon)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = monsRight[spriteIndex];
		}
		
		else if(left && !GLvars.pauseMon)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = monsLeft[spriteIndex];
		}

		// Destroy takes effect after this frame's update, so the rest of Update still runs once.
		// In level 8 the scene change is requested before the treasure spawns.
		if(health <= 0)
		{
			if(GLvars.level8)
			{
				Application.LoadLevel("endConvo");
			}
			Instantiate(treasure, new Vector3(transform.position.x,transform.position.y,-0.4f),Quaternion.identity);
			GLvars.deadMonster = true;
			monsterSeen = false;
			GLvars.seen = false;
			GLvars.monsterDead = true;
			Destroy(this.gameObject);
		}

		// Attack simply mirrors whether the player was seen this frame.
		if(monsterSeen)
		{
			attack = true;
		}

		if(!monsterSeen)
		{
			attack = false;
		}

		if(right && !GLvars.pauseMon)
		{
			transform.position = new Vector3(transform.position.x + 0.02f,transform.position.y,transform.position.z);
		}

		else if (left && !GLvars.pauseMon)
		{
			transform.position = new Vector3(transform.position.x - 0.02f, transform.position.y,transform.position.z);
		}

		if(attack)
		{
			// The timer resets whenever the interval elapses, even if no shot is fired, so a
			// player standing above the monster delays the next shot by a full interval. Level 8
			// fires every 2 seconds and other levels every 5.
			currTime = Time.time;
			int shootTime;
			if(GLvars.level8)
			{
				shootTime = 2;
			}
			else
			{
				shootTime = 5;
			}
			if(currTime - initTime >= shootTime)
			{
				initTime = Time.time;
				// These flags are static and shared. Each bullet reads them only in its own Start,
				// so they must be set before Instantiate below.
				if(GLvars.playerX > transform.position.x)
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
				// The monster only fires when the player is at or below its height.
				if(GLvars.playerY <= transform.position.y && !GLvars.pauseMon)
				{
					if(GLvars.level2)
						AudioSource.PlayClipAtPoint (Resources.Load("Sounds/cyclopsSound") as AudioClip, transform.position, GLvars.cyclopsVol);
					else if(GLvars.level3 || GLvars.level4 || GLvars.level5 || GLvars.level6)
						AudioSource.PlayClipAtPoint (Resources.Load("Sounds/magicSound") as AudioClip, transform.position, GLvars.magicVol);
					else if(GLvars.level7)
						AudioSource.PlayClipAtPoint (Resources.Load("Sounds/arrowSound") as AudioClip, transform.position, GLvars.arrowVol);
					else if(GLvars.level8)
						AudioSource.PlayClipAtPoint (Resources.Load("Sounds/gunSound") as AudioClip, transform.position, GLvars.gunVol);
					// Level 8 bullets spawn 0.2 units lower. All shots use z -0.4.
					if(GLvars.level8)
					{
						Instantiate(bullet, new Vector3(transform.position.x,transform.position.y-0.2f,-0.4f),Quaternion.identity);
					}
					else
					{
						Instantiate(bullet, new Vector3(transform.position.x,transform.position.y,-0.4f),Quaternion.identity);
					}
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("player"))
		{
			if(GLvars.characterGender == "female")
				AudioSource.PlayClipAtPoint (Resources.Load("Sounds/femaleOuch") as AudioClip, transform.position, GLvars.ouchVol);
			else if(GLvars.characterGender == "male")
				AudioSource.PlayClipAtPoint (Resources.Load("Sounds/maleOuch") as AudioClip, transform.position, GLvars.ouchVol);
			// Contact costs the player 10 health and pushes them GLvars.react units away from the
			// monster's centre.
			GLvars.charHealth = GLvars.charHealth - 10;
			// Only one branch moves the player. After a push to the left, the player's x stays
			// below the monster's, so the second test fails.
			if(col.transform.position.x < transform.position.x)
			{
				col.transform.position = new
					Vector3(col.transform.position.x-GLvars.react,col.transform.position.y,col.transform.position.z);
			}
		
			if(col.transform.position.x >= transform.position.x)
			{
				col.transform.position = new
					Vector3(col.transform.position.x+ GLvars.react,col.transform.position.y,col.transform.position.z);
			}
		}
	}
}
