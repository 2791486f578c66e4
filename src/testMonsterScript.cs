/*
 * A stationary test monster. Its health is a static value shared by all instances and reduced by
 * swordScript. Each frame it flags the player as seen when within 6 units, updates a health bar,
 * and at under 10 health drops treasure, plays a crate sound and destroys itself. Touching it
 * pushes the player away without damage.
 */
using UnityEngine;

public class testMonsterScript : MonoBehaviour 
{
	public bool hit;
	public GameObject sword;
	public GameObject gun;
	public GameObject hook;
	public GameObject treasure;
	public bool attack;
	public static bool left;
	public static bool right;
	public Sprite[] healthOp;
	public GameObject healthBar;
	public static int health;
	public float currTime;
	public float initTime;
	public GameObject bullet;
	public int healthIndex;

	// Use this for initialization
	void Start () 
	{
		healthIndex = 0;
		hit = false;
		// Each instance's Start resets the shared health to 50.
		health = 50;
		attack = false;
		left = true;
		right = true;
		initTime = Time.time;
		currTime = Time.time;
	}

	// Update is called once per frame
	void Update () 
	{
		if(Mathf.Abs(GLvars.playerX-transform.position.x) <= 6)
		{
			// Seen is only ever set true here, never cleared.
			GLvars.seen = true;
		}

		// The monster is removed below 10 health, not at zero.
		if (health < 10)
		{
			Instantiate(treasure, new Vector3(transform.position.x,transform.position.y,-0.4f),Quaternion.identity);
			AudioSource.PlayClipAtPoint (Resources.Load("Sounds/crateSound") as AudioClip, transform.position, GLvars.crateVol);
			Destroy(this.gameObject);
		}

		if(health > 0)
		{
			// 50 health gives index 9, so healthOp needs at least 10 entries. 12 gives 1, and
			// values under 10 clamp to 0.
			healthIndex = Mathf.Max((health / 5) - 1, 0);
		}

		healthBar.GetComponent<SpriteRenderer>().sprite = healthOp[healthIndex];
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.CompareTag ("player")) 
		{
			// Only one branch moves the player, because a push to the left keeps the player's x
			// below the monster's.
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
