/*
 * Drives the player character each frame: it reads keys to walk, jump, fire, swing or throw the
 * hook, and keeps the health, ammo and treasure readouts in step with the shared GLvars state.
 * Start picks the level to reload from the first set GLvars level flag and snapshots speed, health
 * and cash so that a death can restore them. Update runs in a fixed order: HUD and body sprite,
 * death check, weapon visibility and speed, attack start and animation, facing, walking, then
 * jumping and falling. Static fields such as attack, facingRight, bulletCount and the weapon
 * indices are visible to other scripts, and hookScript reads attack to decide whether the hook has
 * caught.
 */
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
	/// <summary>
	/// Height gained so far in the current jump, compared with yMax to find the peak.
	/// </summary>
	public float totalY;
	public float yMax;
	/// <summary>
	/// Vertical step per frame: +jumpSpeed while rising and -jumpSpeed while falling, and the jump
	/// logic tests it by exact equality with those values.
	/// </summary>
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
	/// <summary>
	/// Walk frame that cycles 0 to 3, so every walk and hold sprite array needs at least four
	/// entries.
	/// </summary>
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
	/// <summary>
	/// Sword thrust progress in frames: count climbs to maxCount (GLvars.swordCount), then falls
	/// back to 0.
	/// </summary>
	public float count;
	public float maxCount;
	public GameObject bullet;
	public GameObject cloneBullet;
	/// <summary>
	/// Sword step per frame, positive on the thrust and negative on the return.
	/// </summary>
	public float jab;
	[System.NonSerialized]
	static public bool attack;
	[System.NonSerialized]
	static public bool left;
	[System.NonSerialized]
	static public bool right;
	/// <summary>
	/// Local y of the hook when the throw began; the hook is put back here after a miss or a hook
	/// jump.
	/// </summary>
	public float hookPos;
	[System.NonSerialized]
	static public int swordIndex;
	[System.NonSerialized]
	static public int hookIndex;
	/// <summary>
	/// A negative gun or hook index means that weapon gets no sprite; the sword index is used
	/// without a check.
	/// </summary>
	[System.NonSerialized]
	static public int gunIndex;
	public int dirMul;
	public GameObject monster;

	public virtual void  Start()
    {
		// If no level flag is set, level keeps its Inspector value; only level 8 sets
		// level8Started, which switches the rank text.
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
		// The walk sound loops on its own source, so Update can Play and Stop it as the arrow keys
		// go down and up.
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
		sword.GetComponent<SpriteRenderer>().sprite = swordSprite[swordIndex];
		if((gunIndex >= 0))
		gun.GetComponent<SpriteRenderer>().sprite = gunSprite[gunIndex];
		if((hookIndex >= 0))
		hook.GetComponent<SpriteRenderer>().sprite = hookSprite[hookIndex];
		if((GLvars.characterGender == "female"))
		GetComponent<SpriteRenderer>().sprite = girlRight[0];
		if((GLvars.characterGender == "male"))
		GetComponent<SpriteRenderer>().sprite = boySprite;
		// These snapshots are written back on death, so changes to max health, max speed and cash
		// made during the failed attempt are undone.
		GLvars.beginSpeed = GLvars.maxCharSpeed;
		GLvars.beginHealth = GLvars.maxCharHealth;
		GLvars.startCash = GLvars.cash;
	}

	public virtual void  Update()
    {
		if((GLvars.fleeceGot == true))
		fleeceShow.enabled = true;
		// Once the monster no longer sees the player, both status effects clear.
		if((monsterReal2.monsterSeen) == false)
		{
			GLvars.confused = false;
			GLvars.slow = false;
		}
		// The ammo sprite follows the shot count, bulletOp[n] for n shots, so bulletOp needs
		// indices 0 to 7.
		if(((bulletCount < 8) && (gunIndex >= 0)))
		{
			bulletShow.renderer.enabled = true;
			bulletIndex = bulletCount;
			bulletShow.GetComponent<SpriteRenderer>().sprite = bulletOp[bulletIndex];
		}
		// The readout is hidden when the shots are used up, or when there is no gun anywhere but
		// level 1.
		if(((bulletCount == 8) || ((gunIndex < 0) && (GLvars.level1 != true))))
		bulletShow.renderer.enabled = false;
		if((GLvars.level8 != true))
		treasure.text = (("Treasure: " + (GLvars.gold)) + "/") + (GLvars.totalGold);
		// Maps health to one of the bar sprites: at full health (100 of 100) it gives 100/5-1 =
		// 19, and at 50 of 100 it gives 9.
		if((GLvars.charHealth > 0))
		healthIndex = ((int) ((((GLvars.charHealth / GLvars.maxCharHealth) * 100) / 5) - 1));
		// At zero or less health healthIndex keeps its last value, so the bar shows the last
		// positive reading until the reload.
		healthBar.GetComponent<SpriteRenderer>().sprite = health[healthIndex];
		GLvars.playerX = transform.position.x;
		GLvars.playerY = transform.position.y;
		// Eight exclusive cases pick the body sprite from gender, facing and whether any weapon is
		// held; any other gender string leaves the sprite as it is.
		if(((GLvars.characterGender == "female") && ((facingRight == true) && (GLvars.currWeapon == "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = girlRight[spriteIndex];
		if(((GLvars.characterGender == "female") && ((facingRight == false) && (GLvars.currWeapon == "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = girlLeft[spriteIndex];
		if(((GLvars.characterGender == "male") && ((facingRight == true) && (GLvars.currWeapon == "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = boyRight[spriteIndex];
		if(((GLvars.characterGender == "male") && ((facingRight == false) && (GLvars.currWeapon == "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = boyLeft[spriteIndex];
		if(((GLvars.characterGender == "female") && ((facingRight == true) && (GLvars.currWeapon != "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = girlRightHold[spriteIndex];
		if(((GLvars.characterGender == "female") && ((facingRight == false) && (GLvars.currWeapon != "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = girlLeftHold[spriteIndex];
		if(((GLvars.characterGender == "male") && ((facingRight == true) && (GLvars.currWeapon != "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = boyRightHold[spriteIndex];
		if(((GLvars.characterGender == "male") && ((facingRight == false) && (GLvars.currWeapon != "unequipped"))))
		GetComponent<SpriteRenderer>().sprite = boyLeftHold[spriteIndex];
		// On death the snapshots from Start are restored and either the map or the current level
		// is loaded.
		if((GLvars.charHealth <= 0))
		{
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
		// Any held weapon lowers the speed by 0.015 from the maximum, and slow replaces it with a
		// flat 0.02. Only the equipped weapon is shown, and only the sword and hook colliders are
		// switched.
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
		// A space press starts an attack, which is dropped at once with no weapon or with a gun
		// that has fired 8 shots.
		if((Input.GetKeyDown("space") && (attack == false)))
		{
			attack = true;
			if((GLvars.currWeapon == "hook"))
			hookPos = hook.transform.localPosition.y;
			if((GLvars.currWeapon == "sword"))
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/swordSound"), transform.position, GLvars.swordVol);
			if((((bulletCount == 8) && (GLvars.currWeapon == "gun")) || (GLvars.currWeapon == "unequipped")))
			attack = false;
		}
		// While the hook is thrown and has not caught, it rises by hookSpeed each frame up to
		// hookHeight above where it started.
		if(((attack == true) && ((GLvars.currWeapon == "hook") && (GLvars.hookLanded != true))))
		if(((hook.transform.localPosition.y) <= (hookPos + GLvars.hookHeight)))
		{
			Vector3 hookPosition = hook.transform.localPosition;
			hookPosition.y = hook.transform.localPosition.y + GLvars.hookSpeed;
			hook.transform.localPosition = hookPosition;
		}
		if(((attack == true) && ((GLvars.currWeapon == "hook") && (GLvars.hookLanded == true))))
		{
			// The jump height becomes the gap up to the hook plus 1: a hook 3 units above the
			// player gives a jumpHeight of 4.
			GLvars.jumpHeight = ((hook.transform.position.y - transform.position.y) + 1);
			jump = true;
			attack = false;
		}
		else
		if(((attack == true) && ((GLvars.currWeapon == "hook") && (GLvars.hookLanded != true))))
		if(((hook.transform.localPosition.y) >= (hookPos + GLvars.hookHeight)))
		{
			// The hook reached its full height without catching, so the throw ends and the hook
			// snaps back.
			attack = false;
			Vector3 hookPosition = hook.transform.localPosition;
			hookPosition.y = hookPos;
			hook.transform.localPosition = hookPosition;
		}
		// Fires one shot per press while fewer than GLvars.bulletCount shots are used; attack
		// clears in the same frame.
		if(((attack == true) && ((GLvars.currWeapon == "gun") && (bulletCount < GLvars.bulletCount))))
		{
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/gunSound"), transform.position, GLvars.gunVol);
			if((bulletCount < 8))
			bulletCount++;
			if(((bulletCount < 8) && (gunIndex >= 0)))
			{
				bulletShow.renderer.enabled = true;
				bulletIndex = bulletCount;
				bulletShow.GetComponent<SpriteRenderer>().sprite = bulletOp[bulletIndex];
			}
			if((bulletCount == 8))
			bulletShow.renderer.enabled = false;
			// The new bullet's direction goes through the static bulletScript.right, so it is set
			// just before spawning; the shot appears 0.4 ahead of the gun.
			if((facingRight == true))
			{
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
		// The sword thrust is traced with swordCount 3: count goes 1, 2, 3 over three forward
		// steps, then jab flips and count goes 2, 1, 0 over three steps back. On the next frame
		// count is 0 with a negative jab, so the attack ends where it started and jab is reset.
		if(((attack == true) && (GLvars.currWeapon == "sword")))
		{
			maxCount = GLvars.swordCount;
			if((facingRight == true))
			dirMul = 1;
			else
			dirMul =  - 1;
			if(((count >= maxCount) && (jab > 0)))
			jab =  - GLvars.swordSpeed;
			if(((count == 0) && (jab < 0)))
			{
				attack = false;
				jab = GLvars.swordSpeed;
			}
			else
			{
				Vector3 swordPosition = sword.transform.position;
				swordPosition.x = sword.transform.position.x + (dirMul * jab);
				sword.transform.position = swordPosition;
				if((jab > 0))
				count++;
				else
				if((jab < 0))
				count--;
			}
		}
		// Q leaves to the map and clears monsterDead.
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
		// Facing follows the pressed key, swapped while confused; when both keys are held, right
		// is checked last and wins.
		if(Input.GetKey("left"))
		{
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
		// Weapons stay on the facing side because the sign of their local x is forced, which keeps
		// the offset's size.
		if(!facingRight)
		{
			Vector3 gunPosition = gun.transform.localPosition;
			gunPosition.x = -Mathf.Abs(gun.transform.localPosition.x);
			gun.transform.localPosition = gunPosition;
			Quaternion gunRotation = gun.transform.rotation;
			gunRotation.y = 0;
			gun.transform.rotation = gunRotation;
			Vector3 hookPosition = hook.transform.localPosition;
			hookPosition.x = -Mathf.Abs(hook.transform.localPosition.x);
			hook.transform.localPosition = hookPosition;
			Quaternion hookRotation = hook.transform.rotation;
			hookRotation.y = 0;
			hook.transform.rotation = hookRotation;
			Vector3 swordPosition = sword.transform.localPosition;
			swordPosition.x = -Mathf.Abs(sword.transform.localPosition.x);
			sword.transform.localPosition = swordPosition;
			Quaternion swordRotation = sword.transform.rotation;
			swordRotation.y = 0;
			sword.transform.rotation = swordRotation;
		}
		if((facingRight == true))
		{
			Vector3 gunPosition = gun.transform.localPosition;
			gunPosition.x = Mathf.Abs(gun.transform.localPosition.x);
			gun.transform.localPosition = gunPosition;
			Quaternion gunRotation = gun.transform.rotation;
			gunRotation.y = 180;
			gun.transform.rotation = gunRotation;
			Vector3 hookPosition = hook.transform.localPosition;
			hookPosition.x = Mathf.Abs(hook.transform.localPosition.x);
			hook.transform.localPosition = hookPosition;
			Quaternion hookRotation = hook.transform.rotation;
			hookRotation.y = 180;
			hook.transform.rotation = hookRotation;
			Vector3 swordPosition = sword.transform.localPosition;
			swordPosition.x = Mathf.Abs(sword.transform.localPosition.x);
			sword.transform.localPosition = swordPosition;
			Quaternion swordRotation = sword.transform.rotation;
			swordRotation.y = 180;
			sword.transform.rotation = swordRotation;
		}
		// Confusion swaps movement: the left key moves right and is gated by the right flag, and
		// the reverse holds for the right key. Walking is blocked during an attack and while a
		// hook has landed.
		if((GLvars.confused == true))
		{
			if((((Input.GetKey("left") && (right == true)) && (attack == false)) && (GLvars.hookLanded == false)))
			{
				Vector3 pos = transform.position;
				pos.x = transform.position.x + GLvars.charSpeed;
				transform.position = pos;
				// The walk frame advances every 8th rendered frame and wraps at 4.
				if(((Time.frameCount % 8) == 0))
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
			if((((Input.GetKey("right") && (left == true)) && (attack == false)) && (GLvars.hookLanded == false)))
			{
				Vector3 pos = transform.position;
				pos.x = transform.position.x - GLvars.charSpeed;
				transform.position = pos;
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
				Vector3 pos = transform.position;
				pos.x = transform.position.x - GLvars.charSpeed;
				transform.position = pos;
				if(((Time.frameCount % 8) == 0))
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
			if((((Input.GetKey("right") && (right == true)) && (attack == false)) && (GLvars.hookLanded == false)))
			{
				Vector3 pos = transform.position;
				pos.x = transform.position.x + GLvars.charSpeed;
				transform.position = pos;
				if(((Time.frameCount % 8) == 0))
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
		}
		// Releasing either arrow key resets the walk frame and stops the walk sound.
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
		// The jump rises by yVel until totalY reaches jumpHeight, then falls: with jumpSpeed 0.1
		// and jumpHeight 2 it climbs for about 20 frames. It ends only after landing while
		// descending.
		if((jump == true))
		{
			yMax = GLvars.jumpHeight;
			if(((totalY >= yMax) && (yVel == GLvars.jumpSpeed)))
			yVel =  - GLvars.jumpSpeed;
			if(((GLvars.land == true) && (yVel ==  - GLvars.jumpSpeed)))
			{
				jump = false;
				if((GLvars.hookLanded == true))
				{
					GLvars.hookLanded = false;
					Vector3 hookPosition = hook.transform.localPosition;
					hookPosition.y = hookPos;
					hook.transform.localPosition = hookPosition;
					GLvars.jumpHeight = 2;
				}
				yVel = GLvars.jumpSpeed;
				totalY = 0;
			}
			else
			{
				Vector3 pos = transform.position;
				pos.y = transform.position.y + yVel;
				transform.position = pos;
				// While the player climbs toward a landed hook, the hook moves down locally by
				// 0.335 of each step.
				if((GLvars.hookLanded == true))
				{
					Vector3 hookPosition = hook.transform.localPosition;
					hookPosition.y = hook.transform.localPosition.y - (yVel * 0.335f);
					hook.transform.localPosition = hookPosition;
				}
			}
			totalY += yVel;
		}
		// With no jump and no ground, the player falls at jumpSpeed.
		if(((!jump && !GLvars.land)))
		{
			yVel =  - GLvars.jumpSpeed;
			Vector3 pos = transform.position;
			pos.y = transform.position.y + yVel;
			transform.position = pos;
		}
		// On the ground yVel is reset to +jumpSpeed, which the peak check needs on the next jump.
		if((GLvars.land == true))
		yVel = GLvars.jumpSpeed;
	}

	public virtual void  Main()
	{
	}
}
