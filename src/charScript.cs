using UnityEngine;

[System.Serializable]
public class charScript : MonoBehaviour
 {
	public AudioClip femaleOuch;  
	public AudioClip gemSound;
	public AudioClip goldSound; 
	public AudioClip gunSound;
	public AudioClip hookSound;
	public AudioClip jumpingSound;
	public AudioClip maleOuch;
	public AudioClip swordSound;
	public AudioClip walkingSound;
	public AudioSource sounder;
	public GUIText treasure;
	public GameObject bulletShow;
	[System.NonSerialized]
	static public int bulletCount;
	public Sprite[] bulletOp;
	public int bulletIndex;
	public GUIText bulletWrite;
	public string level;
	public GUIText rank = null;
	public GUIText fleeceShow;
	public float startY;
	public int i;
	public float totalY;
	public float yMax;
	public float yVel;
	public bool jump;
	public Sprite girlSprite;
	public Sprite boySprite;
	public Sprite[] boyLeftHold;
	public Sprite[] boyRightHold;
	public Sprite[] girlLeftHold;
	public Sprite[] girlRightHold;
	public Sprite[] boyLeft;
	public Sprite[] boyRight;
	public Sprite[] girlLeft;
	public Sprite[] girlRight;
	public int spriteIndex;
	[System.NonSerialized]
	static public bool facingRight;
	public Sprite[] health;
	public GameObject healthBar;
	public int healthIndex;
	public GameObject gun;
	public GameObject sword;
	public GameObject hook;
	public Sprite[] gunSprite;
	public Sprite[] swordSprite;
	public Sprite[] hookSprite;
	public float count;
	public float maxCount;
	public GameObject bullet;
	public GameObject cloneBullet;
	public float jab;
	[System.NonSerialized]
	static public bool attack;
	[System.NonSerialized]
	static public bool left;
	[System.NonSerialized]
	static public bool right;
	public float hookPos;
	[System.NonSerialized]
	static public int swordIndex;
	[System.NonSerialized]
	static public int hookIndex;
	[System.NonSerialized]
	static public int gunIndex;
	public int dirMul;
	public GameObject monster;

	public virtual void  Start()
    {
		if((GLvars.level1 == true))
		level = "level1";
		else if((GLvars.level2 == true))
		level = "level2";
		else if((GLvars.level3 == true))
		level = "level3";
		else if((GLvars.level4 == true))
		level = "level4";
		else if((GLvars.level5 == true))
		level = "level5";
		else if((GLvars.level6 == true))
		level = "level6";
		else if((GLvars.level7 == true))
		level = "level7";
		else if((GLvars.level8 == true))
		{
			level = "level8";
			GLvars.level8Started = true;
		}
		if((GLvars.level8Started == true))
		rank.text = "Rank: Mutineer";
		bulletIndex = 0;
		healthIndex = 0;
		jump = false;
		GLvars.charHealth = 100;
		GLvars.gold = 0;
		GLvars.land = false;
		sounder = ((AudioSource) gameObject.AddComponent("AudioSource"));
		sounder.clip = (AudioClip) Resources.Load("Sounds/walkingSound");
		sounder.volume = GLvars.walkVol;
		sounder.loop = true;
		totalY = 0;
		jump = false;
		yVel = GLvars.jumpSpeed;
		count = 0;
		attack = false;
		maxCount = 0;
		jab = GLvars.swordSpeed;
		right = true;
		left = true;
		bulletCount = 0;
		spriteIndex = 0;
		dirMul = 1;
		facingRight = true;
		startY = transform.position.y;
		sword.GetComponent<SpriteRenderer>().sprite = swordSprite[swordIndex] as Sprite;
		if((gunIndex >= 0))
		gun.GetComponent<SpriteRenderer>().sprite = gunSprite[gunIndex] as Sprite;
		if((hookIndex >= 0))
		hook.GetComponent<SpriteRenderer>().sprite = hookSprite[hookIndex] as Sprite;
		if((GLvars.characterGender == "female"))
		GetComponent<SpriteRenderer>().sprite = girlRight[0] as Sprite;
		if((GLvars.characterGender == "male"))
		GetComponent<SpriteRenderer>().sprite = boySprite as Sprite;
		GLvars.beginSpeed = GLvars.maxCharSpeed;
		GLvars.beginHealth = GLvars.maxCharHealth;
		GLvars.startCash = GLvars.cash;
	}

	public virtual void  Update()
    {
		if((GLvars.fleeceGot == true))
		fleeceShow.enabled = true;
		if((monsterReal2.monsterSeen) == false)
		{
			GLvars.confused = false;
			GLvars.slow = false;
		}
		if(((bulletCount < 8) && (gunIndex >= 0)))
		{
			bulletShow.renderer.enabled = true;
			bulletIndex = bulletCount;
			bulletShow.GetComponent<SpriteRenderer>().sprite = bulletOp[bulletIndex] as Sprite;
		}
		if(((bulletCount == 8) || ((gunIndex < 0) && (GLvars.level1 != true))))
		bulletShow.renderer.enabled = false;
		if((GLvars.level8 != true))
		treasure.text = (("Treasure: " + (GLvars.gold)) + "/") + (GLvars.totalGold);
		if((GLvars.charHealth > 0))
		healthIndex = ((int) ((((GLvars.charHealth / GLvars.maxCharHealth) * 100) / 5) - 1));
		// At zero or below, healthIndex keeps its last value, so the bar stays on the last sprite
		// until the reload below takes effect.
		healthBar.GetComponent<SpriteRenderer>().sprite = health[healthIndex] as Sprite;
		GLvars.playerX = transform.position.x;
		GLvars.playerY = transform.position.y;
		if(((GLvars.characterGender == "female") && ((facingRight == true) && (GLvars.currWeapon == "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = girlRight[spriteIndex] as Sprite;
		if(((GLvars.characterGender == "female") && ((facingRight == false) && (GLvars.currWeapon == "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = girlLeft[spriteIndex] as Sprite;
		if(((GLvars.characterGender == "male") && ((facingRight == true) && (GLvars.currWeapon == "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = boyRight[spriteIndex] as Sprite;
		if(((GLvars.characterGender == "male") && ((facingRight == false) && (GLvars.currWeapon == "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = boyLeft[spriteIndex] as Sprite;
		if(((GLvars.characterGender == "female") && ((facingRight == true) && (GLvars.currWeapon != "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = girlRightHold[spriteIndex] as Sprite;
		if(((GLvars.characterGender == "female") && ((facingRight == false) && (GLvars.currWeapon != "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = girlLeftHold[spriteIndex] as Sprite;
		if(((GLvars.characterGender == "male") && ((facingRight == true) && (GLvars.currWeapon != "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = boyRightHold[spriteIndex] as Sprite;
		if(((GLvars.characterGender == "male") && ((facingRight == false) && (GLvars.currWeapon != "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = boyLeftHold[spriteIndex] as Sprite;
		if((GLvars.charHealth <= 0))
		{
			// Undo the upgrades and cash gained during this attempt, using the values captured in
			// Start, before the level is loaded again.
			GLvars.maxCharHealth = GLvars.beginHealth;
			GLvars.maxCharSpeed = GLvars.beginSpeed;
			GLvars.cash = GLvars.startCash;
			GLvars.wonLevel = false;
			GLvars.resetIns = true;
			GLvars.currWeapon = "unequipped";
			GLvars.pauseMon = false;
			// On level 8 the map is loaded instead of the level.
			if((GLvars.level8 == true))
			Application.LoadLevel("map");
			else
			Application.LoadLevel(level);
		}
		if((GLvars.currWeapon == "sword"))
		{
			if((GLvars.slow == true))
			GLvars.charSpeed = 0.02f;
			else
			GLvars.charSpeed = GLvars.maxCharSpeed - 0.015f;
			sword.renderer.enabled = true;
			sword.collider.enabled = true;
			gun.renderer.enabled = false;
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
		}
		if((GLvars.currWeapon == "gun"))
		{
			if((GLvars.slow == true))
			GLvars.charSpeed = 0.02f;
			else
			GLvars.charSpeed = GLvars.maxCharSpeed - 0.015f;
			gun.renderer.enabled = true;
			sword.renderer.enabled = false;
			sword.collider.enabled = false;
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
		}
		if((GLvars.currWeapon == "hook"))
		{
			if((GLvars.slow == true))
			GLvars.charSpeed = 0.02f;
			else
			GLvars.charSpeed = GLvars.maxCharSpeed - 0.015f;
			hook.renderer.enabled = true;
			hook.collider.enabled = true;
			sword.collider.enabled = false;
			sword.renderer.enabled = false;
			gun.renderer.enabled = false;
		}
		if((GLvars.currWeapon == "unequipped"))
		{
			if((GLvars.slow == true))
			GLvars.charSpeed = 0.02f;
			else
			GLvars.charSpeed = GLvars.maxCharSpeed;
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
			sword.collider.enabled = false;
			sword.renderer.enabled = false;
			gun.renderer.enabled = false;
		}
		if((Input.GetKeyDown("space") && (attack == false)))
		{
			attack = true;
			if((GLvars.currWeapon == "hook"))
			hookPos = hook.transform.localPosition.y;
			if((GLvars.currWeapon == "sword"))
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/swordSound"), transform.position, GLvars.swordVol);
			// Firing with no ammo left or with no weapon cancels the attack in the same frame, so
			// none of the attack branches below run.
			if((((bulletCount == 8) && (GLvars.currWeapon == "gun")) || (GLvars.currWeapon == "unequipped")))
			attack = false;
		}
		// The hook rises by hookSpeed each frame until it is hookHeight above the local y recorded
		// when space was pressed.
		if(((attack == true) && ((GLvars.currWeapon == "hook") && (GLvars.hookLanded != true))))
		if(((hook.transform.localPosition.y) <= (hookPos + GLvars.hookHeight)))
		{
			float ReplacementTemp30 = hook.transform.localPosition.y + GLvars.hookSpeed;
			Vector3 ReplacementTemp31 = hook.transform.localPosition;
			ReplacementTemp31.y = ReplacementTemp30;
			hook.transform.localPosition = ReplacementTemp31;
		}
		if(((attack == true) && ((GLvars.currWeapon == "hook") && (GLvars.hookLanded == true))))
		{
			// Once the hook has caught an obstacle, the jump height becomes the distance up to the
			// hook plus one unit, so the jump carries the player just past it.
			GLvars.jumpHeight = ((hook.transform.position.y - transform.position.y) + 1);
			jump = true;
			attack = false;
		}
		else
		if(((attack == true) && ((GLvars.currWeapon == "hook") && (GLvars.hookLanded != true))))
		if(((hook.transform.localPosition.y) >= (hookPos + GLvars.hookHeight)))
		{
			attack = false;
			float ReplacementTemp32 = hookPos;
			Vector3 ReplacementTemp33 = hook.transform.localPosition;
			ReplacementTemp33.y = ReplacementTemp32;
			hook.transform.localPosition = ReplacementTemp33;
		}
		if(((attack == true) && ((GLvars.currWeapon == "gun") && (bulletCount < GLvars.bulletCount))))
		{
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/gunSound"), transform.position, GLvars.gunVol);
			// Eight is the cap: bulletOp sprites are shown for counts 0 through 7, and the display
			// is hidden once eight have been fired.
			if((bulletCount < 8))
			bulletCount++;
			if(((bulletCount < 8) && (gunIndex >= 0)))
			{
				bulletShow.renderer.enabled = true;
				bulletIndex = bulletCount;
				bulletShow.GetComponent<SpriteRenderer>().sprite = bulletOp[bulletIndex] as Sprite;
			}
			if((bulletCount == 8))
			bulletShow.renderer.enabled = false;
			if((facingRight == true))
			{
				// bulletScript reads this static flag when the bullet is created, so it must be
				// set before Instantiate.
				bulletScript.right = true;
				Instantiate(bullet, new Vector3(gun.transform.position.x + 0.4f, gun.transform.position.y, -0.4f), Quaternion.identity);
			}
			else
			{
				bulletScript.right = false;
				Instantiate(bullet, new Vector3(gun.transform.position.x - 0.4f, gun.transform.position.y, -0.4f), Quaternion.identity);
			}
			attack = false;
		}
		if(((attack == true) && (GLvars.currWeapon == "sword")))
		{
			maxCount = GLvars.swordCount;
			if((facingRight == true))
			dirMul = 1;
			else
			dirMul =  - 1;
			// The sword thrust runs out for swordCount frames, then reverses; the attack ends when
			// count returns to exactly 0. This relies on count moving in whole steps of 1.
			if(((count >= maxCount) && (jab > 0)))
			jab =  - GLvars.swordSpeed;
			if(((count == 0) && (jab < 0)))
			{
				attack = false;
				jab = GLvars.swordSpeed;
			}
			else
			{
				float ReplacementTemp34 = sword.transform.position.x + (dirMul * jab);
				Vector3 ReplacementTemp35 = sword.transform.position;
				ReplacementTemp35.x = ReplacementTemp34;
				sword.transform.position = ReplacementTemp35;
				if((jab > 0))
				count++;
				else
				if((jab < 0))
				count--;
			}
		}
		if(Input.GetKeyDown("q"))
		{
			GLvars.monsterDead = false;
			Application.LoadLevel("map");
		}
		if((Input.GetKeyDown("left") || Input.GetKeyDown("right")))
		{
			sounder.volume = GLvars.walkVol;
			sounder.Play();
		}
		if(GLvars.confused)
		Debug.Log("Confused = " + (GLvars.confused));
		if(Input.GetKey("left"))
		{
			// Confusion reverses the controls: the left key faces right, and below it also moves
			// the player right.
			if((GLvars.confused == true))
			facingRight = true;
			else
			if(!GLvars.confused)
			facingRight = false;
		}
		if(Input.GetKey("right"))
		{
			if((GLvars.confused == true))
			facingRight = false;
			else
			if(!GLvars.confused)
			facingRight = true;
		}
		if(!facingRight)
		{
			float ReplacementTemp36 =  - Mathf.Abs(gun.transform.localPosition.x);
			Vector3 ReplacementTemp37 = gun.transform.localPosition;
			ReplacementTemp37.x = ReplacementTemp36;
			gun.transform.localPosition = ReplacementTemp37;
			int ReplacementTemp38 = 0;
			Quaternion ReplacementTemp39 = gun.transform.rotation;
			// Only the y component of the rotation quaternion is overwritten, not an Euler angle,
			// so 0 and 180 here are raw quaternion values.
			ReplacementTemp39.y = ReplacementTemp38;
			gun.transform.rotation = ReplacementTemp39;
			float ReplacementTemp40 =  - Mathf.Abs(hook.transform.localPosition.x);
			Vector3 ReplacementTemp41 = hook.transform.localPosition;
			ReplacementTemp41.x = ReplacementTemp40;
			hook.transform.localPosition = ReplacementTemp41;
			int ReplacementTemp42 = 0;
			Quaternion ReplacementTemp43 = hook.transform.rotation;
			ReplacementTemp43.y = ReplacementTemp42;
			hook.transform.rotation = ReplacementTemp43;
			float ReplacementTemp44 =  - Mathf.Abs(sword.transform.localPosition.x);
			Vector3 ReplacementTemp45 = sword.transform.localPosition;
			ReplacementTemp45.x = ReplacementTemp44;
			sword.transform.localPosition = ReplacementTemp45;
			int ReplacementTemp46 = 0;
			Quaternion ReplacementTemp47 = sword.transform.rotation;
			ReplacementTemp47.y = ReplacementTemp46;
			sword.transform.rotation = ReplacementTemp47;
		}
		if((facingRight == true))
		{
			float ReplacementTemp48 = Mathf.Abs(gun.transform.localPosition.x);
			Vector3 ReplacementTemp49 = gun.transform.localPosition;
			ReplacementTemp49.x = ReplacementTemp48;
			gun.transform.localPosition = ReplacementTemp49;
			int ReplacementTemp50 = 180;
			Quaternion ReplacementTemp51 = gun.transform.rotation;
			ReplacementTemp51.y = ReplacementTemp50;
			gun.transform.rotation = ReplacementTemp51;
			float ReplacementTemp52 = Mathf.Abs(hook.transform.localPosition.x);
			Vector3 ReplacementTemp53 = hook.transform.localPosition;
			ReplacementTemp53.x = ReplacementTemp52;
			hook.transform.localPosition = ReplacementTemp53;
			int ReplacementTemp54 = 180;
			Quaternion ReplacementTemp55 = hook.transform.rotation;
			ReplacementTemp55.y = ReplacementTemp54;
			hook.transform.rotation = ReplacementTemp55;
			float ReplacementTemp56 = Mathf.Abs(sword.transform.localPosition.x);
			Vector3 ReplacementTemp57 = sword.transform.localPosition;
			ReplacementTemp57.x = ReplacementTemp56;
			sword.transform.localPosition = ReplacementTemp57;
			int ReplacementTemp58 = 180;
			Quaternion ReplacementTemp59 = sword.transform.rotation;
			ReplacementTemp59.y = ReplacementTemp58;
			sword.transform.rotation = ReplacementTemp59;
		}
		if((GLvars.confused == true))
		{
			if((((Input.GetKey("left") && (right == true)) && (attack == false)) && (GLvars.hookLanded == false)))
			{
				float ReplacementTemp60 = transform.position.x + GLvars.charSpeed;
				Vector3 ReplacementTemp61 = transform.position;
				ReplacementTemp61.x = ReplacementTemp60;
				transform.position = ReplacementTemp61;
				// The walk animation moves to the next of its 4 frames every 8th rendered frame,
				// so it runs faster at higher frame rates.
				if(((Time.frameCount % 8) == 0))
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
			if((((Input.GetKey("right") && (left == true)) && (attack == false)) && (GLvars.hookLanded == false)))
			{
				float ReplacementTemp62 = transform.position.x - GLvars.charSpeed;
				Vector3 ReplacementTemp63 = transform.position;
				ReplacementTemp63.x = ReplacementTemp62;
				transform.position = ReplacementTemp63;
				if(((Time.frameCount % 8) == 0))
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
		}
		else
		if(!GLvars.confused)
		{
			if((((Input.GetKey("left") && (left == true)) && (attack == false)) && (GLvars.hookLanded == false)))
			{
				float ReplacementTemp64 = transform.position.x - GLvars.charSpeed;
				Vector3 ReplacementTemp65 = transform.position;
				ReplacementTemp65.x = ReplacementTemp64;
				transform.position = ReplacementTemp65;
				if(((Time.frameCount % 8) == 0))
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
			if((((Input.GetKey("right") && (right == true)) && (attack == false)) && (GLvars.hookLanded == false)))
			{
				float ReplacementTemp66 = transform.position.x + GLvars.charSpeed;
				Vector3 ReplacementTemp67 = transform.position;
				ReplacementTemp67.x = ReplacementTemp66;
				transform.position = ReplacementTemp67;
				if(((Time.frameCount % 8) == 0))
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
		}
		if((Input.GetKeyUp("right") || Input.GetKeyUp("left")))
		{
			spriteIndex = 0;
			sounder.volume = GLvars.walkVol;
			sounder.Stop();
		}
		if((Input.GetKeyDown("up") && (jump == false)))
		{
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/jumpingSound"), transform.position, GLvars.jumpVol);
			jump = true;
		}
		if((jump == true))
		{
			yMax = GLvars.jumpHeight;
			// Rising stops once totalY reaches jumpHeight; comparing yVel to jumpSpeed stops this
			// flip from happening twice.
			if(((totalY >= yMax) && (yVel == GLvars.jumpSpeed)))
			yVel =  - GLvars.jumpSpeed;
			// A jump ends only while falling and grounded. If the jump came from the hook, the
			// hook is reset and the default jump height of 2 is restored.
			if(((GLvars.land == true) && (yVel ==  - GLvars.jumpSpeed)))
			{
				jump = false;
				if((GLvars.hookLanded == true))
				{
					GLvars.hookLanded = false;
					float ReplacementTemp68 = hookPos;
					Vector3 ReplacementTemp69 = hook.transform.localPosition;
					ReplacementTemp69.y = ReplacementTemp68;
					hook.transform.localPosition = ReplacementTemp69;
					GLvars.jumpHeight = 2;
				}
				yVel = GLvars.jumpSpeed;
				totalY = 0;
			}
			else
			{
				float ReplacementTemp70 = transform.position.y + yVel;
				Vector3 ReplacementTemp71 = transform.position;
				ReplacementTemp71.y = ReplacementTemp70;
				transform.position = ReplacementTemp71;
				if((GLvars.hookLanded == true))
				{
					// While the player is pulled up, the hook moves down in local space by about a
					// third of the rise, so it stays near the point it caught.
					float ReplacementTemp72 = hook.transform.localPosition.y - (yVel * 0.335f);
					Vector3 ReplacementTemp73 = hook.transform.localPosition;
					ReplacementTemp73.y = ReplacementTemp72;
					hook.transform.localPosition = ReplacementTemp73;
				}
			}
			totalY += yVel;
		}
		// Whenever the player is not jumping and not on the ground, it falls at jumpSpeed each
		// frame.
		if(((!jump && !GLvars.land)))
		{
			yVel =  - GLvars.jumpSpeed;
			float ReplacementTemp74 = transform.position.y + yVel;
			Vector3 ReplacementTemp75 = transform.position;
			ReplacementTemp75.y = ReplacementTemp74;
			transform.position = ReplacementTemp75;
		}
		if((GLvars.land == true))
		yVel = GLvars.jumpSpeed;
	}

	public virtual void  Main()
	{
	}
}
