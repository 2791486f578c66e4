/*
 * Keeps game-wide state in static fields that other scripts read and write directly, such as
 * player stats, weapon settings, level progress flags, gold and sound volumes. Because the fields
 * are static, one copy is shared by every script and it outlives Application.LoadLevel scene
 * changes. Start writes starting values for most of them, so any GLvars instance whose Start runs
 * resets that shared state. charProgression spends cash to raise maxCharHealth and maxCharSpeed,
 * and endConvoScript picks its first page of text from fleeceGiven.
 */
using UnityEngine;

[System.Serializable]
public class GLvars : MonoBehaviour
{
	/// <summary>
	/// Each field is static and marked NonSerialized, so values live on the class rather than on a
	/// scene object and are not saved with the scene.
	/// </summary>
	[System.NonSerialized]
	public static string characterGender;
	
	[System.NonSerialized]
	public static string characterName;
	
	/// <summary>
	/// Start sets charSpeed and maxCharSpeed both to 0.05; charProgression's speed purchase raises
	/// only maxCharSpeed, by 0.005 each time.
	/// </summary>
	[System.NonSerialized]
	public static float charSpeed;
	
	[System.NonSerialized]
	public static float charHealth;
	
	/// <summary>
	/// Starts at 100 and grows by 5 per charProgression purchase; charHealth is set from it in
	/// Start, so the player begins at full health.
	/// </summary>
	[System.NonSerialized]
	public static float maxCharHealth;
	
	[System.NonSerialized]
	public static float jumpSpeed;
	
	[System.NonSerialized]
	public static float jumpHeight;
	
	[System.NonSerialized]
	public static float playerX;
	
	[System.NonSerialized]
	public static float playerY;
	
	[System.NonSerialized]
	public static bool confused;
	
	[System.NonSerialized]
	public static bool slow;
	
	[System.NonSerialized]
	public static float beginHealth;
	
	[System.NonSerialized]
	public static float beginSpeed;
	
	[System.NonSerialized]
	public static float maxCharSpeed;
	
	[System.NonSerialized]
	public static bool land;
	
	[System.NonSerialized]
	public static bool jumpOnBox;
	
	/// <summary>
	/// Start sets this to the string "unequipped" and the three weapon indices below to 0.
	/// </summary>
	[System.NonSerialized]
	public static string currWeapon;
	
	[System.NonSerialized]
	public static int curSword;
	
	[System.NonSerialized]
	public static int curGun;
	
	[System.NonSerialized]
	public static int curHook;
	
	[System.NonSerialized]
	public static float swordCount;
	
	[System.NonSerialized]
	public static float swordDamage;
	
	[System.NonSerialized]
	public static float swordSpeed;
	
	[System.NonSerialized]
	public static float hookSpeed;
	
	[System.NonSerialized]
	public static float hookHeight;
	
	[System.NonSerialized]
	public static int bulletDamage;
	
	/// <summary>
	/// Start gives bulletCount and bulletMax the same value, 8, so the count begins full.
	/// </summary>
	[System.NonSerialized]
	public static int bulletCount;
	
	[System.NonSerialized]
	public static int bulletMax;

	
	[System.NonSerialized]
	public static bool hookLanded;
	
	[System.NonSerialized]
	public static bool level8Started;
	
	/// <summary>
	/// Start sets all eight entered flags and all eight won flags to false, so running it begins
	/// level progress from nothing.
	/// </summary>
	[System.NonSerialized]
	public static bool level1;
	
	[System.NonSerialized]
	public static bool level2;
	
	[System.NonSerialized]
	public static bool level3;
	
	[System.NonSerialized]
	public static bool level4;

	[System.NonSerialized]
	public static bool level5;
	
	[System.NonSerialized]
	public static bool level6;
	
	[System.NonSerialized]
	public static bool level7;
	
	[System.NonSerialized]
	public static bool level8;
	
	[System.NonSerialized]
	public static bool level1won;

	[System.NonSerialized]
	public static bool level2won;
	
	[System.NonSerialized]
	public static bool level3won;
	
	[System.NonSerialized]
	public static bool level4won;
	
	[System.NonSerialized]
	public static bool level5won;

	[System.NonSerialized]
	public static bool level6won;
	
	[System.NonSerialized]
	public static bool level7won;
	
	[System.NonSerialized]
	public static bool level8won;

	[System.NonSerialized]
	public static bool resetIns;
	
	[System.NonSerialized]
	public static bool wonLevel;

	
	[System.NonSerialized]
	public static float react;

	[System.NonSerialized]
	public static bool deadMonster;
	
	[System.NonSerialized]
	public static bool pauseMon;
	
	[System.NonSerialized]
	public static bool seen;
	
	[System.NonSerialized]
	public static bool toLeft;
	
	[System.NonSerialized]
	public static bool toRight;
	
	[System.NonSerialized]
	public static bool ask;

	/// <summary>
	/// Typed as object but given a boxed bool in Start; before anything assigns it, it holds null,
	/// the default for an object field.
	/// </summary>
	[System.NonSerialized]
	public static object monsterDead;
	
	[System.NonSerialized]
	public static int gold;
	
	[System.NonSerialized]
	public static int totalGold;
	
	[System.NonSerialized]
	public static bool fleeceGot;
	
	/// <summary>
	/// Set to a boxed false in Start; endConvoScript tests it with object.Equals, which matches
	/// neither true nor false while it is still null.
	/// </summary>
	[System.NonSerialized]
	public static object fleeceGiven;
	
	/// <summary>
	/// Start assigns neither cash nor startCash, so both keep their current value when the other
	/// fields are reset; charProgression spends from cash.
	/// </summary>
	[System.NonSerialized]
	public static int cash;
	
	[System.NonSerialized]
	public static int startCash;

	
	[System.NonSerialized]
	public static AudioClip walkingSound;

	/// <summary>
	/// Start gives every volume a value from 0.05 (walkVol) up to 0.9 (gemVol, goldVol, hookVol,
	/// rumVol).
	/// </summary>
	[System.NonSerialized]
	public static float musicVol;

	[System.NonSerialized]
	public static float arrowVol;
	
	[System.NonSerialized]
	public static float bulletUpVol;
	
	[System.NonSerialized]
	public static float crateVol;
	
	[System.NonSerialized]
	public static float cyclopsVol;
	
	[System.NonSerialized]
	public static float ouchVol;
	
	[System.NonSerialized]
	public static float fleeceVol;
	
	[System.NonSerialized]
	public static float gemVol;
	
	[System.NonSerialized]
	public static float goldVol;
	
	[System.NonSerialized]
	public static float gunVol;
	
	[System.NonSerialized]
	public static float hookVol;
	
	[System.NonSerialized]
	public static float jumpVol;
	
	[System.NonSerialized]
	public static float magicVol;
	
	[System.NonSerialized]
	public static float rumVol;
	
	[System.NonSerialized]
	public static float swordVol;
	
	[System.NonSerialized]
	public static float walkVol;
	
	[System.NonSerialized]
	public static float waterVol;

	/// <summary>
	/// Step order matters only for charHealth, which copies maxCharHealth after that is set to 100;
	/// reversing the two lines would copy whatever maxCharHealth held before.
	/// </summary>
	public override void Start () {
		monsterDead = false;
		deadMonster = false;
		seen = false;
		react = 0.7f;
		pauseMon = false;

		level1 = false;
		level2 = false;
		level3 = false;
		level4 = false;
		level5 = false;
		level6 = false;
		level7 = false;
		level8 = false;

		level1won = false;
		level2won = false;
		level3won = false;
		level4won = false;
		level5won = false;
		level6won = false;
		level7won = false;
		level8won = false;

		wonLevel = false;

		level8Started = false;
		resetIns = false;

		curSword = 0;
		curGun = 0;
		curHook = 0;

		currWeapon = "unequipped";
		hookLanded = false;

		playerX = 0;
		playerY = 0;

		charSpeed = 0.05f;
		maxCharSpeed = 0.05f;
		
		maxCharHealth = 100f;
		charHealth = maxCharHealth;

		jumpSpeed = 0.1f;
		jumpHeight = 2f;
		land = false;
		confused = false;
		jumpOnBox = false;

		swordDamage = 10f;
		swordSpeed = 0.015f;
		swordCount = 18f;
		
		hookSpeed = 0.075f;
		hookHeight = 2f;
		
		bulletDamage = 5;
		bulletCount = 8;
		bulletMax = 8;
		
		gold = 0;
		totalGold = 0;

		fleeceGiven = false;
		fleeceGot = false;

		musicVol = 0.3f;

		arrowVol = 0.8f;
		bulletUpVol = 0.8f;
		crateVol = 0.8f;
		cyclopsVol = 0.7f;
		ouchVol = 0.5f;
		fleeceVol = 0.7f;
		gemVol = 0.9f;
		goldVol = 0.9f;
		gunVol = 0.3f;
		hookVol = 0.9f;
		jumpVol = 0.3f;
		magicVol = 0.6f;
		rumVol = 0.9f;
		swordVol = 0.8f;
		walkVol = 0.05f;
		waterVol = 0.8f;
	}
	
	public override void Update () {
	}
	
	public override void Main() {}
}
