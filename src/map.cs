/*
 * Runs the level map. On load, Start reads the GLvars won flags: it shows a marker for each won
 * level and reveals the labels of the tiers now open. Each frame, Update listens for keys a to h.
 * A key only takes effect when its tier is unlocked: a is always open, b to d need level 1, e to g
 * need levels 2 to 4, and h needs levels 5 to 7. A valid key sets exactly one levelN flag, adjusts
 * the charScript weapon indices and the GLvars damage values, and loads that level's intro scene.
 */
using UnityEngine;

public class map : MonoBehaviour 
{
	public GUIText specialTxt;

	public GUIText b;
	public GUIText c;
	public GUIText d;

	public GUIText e;
	public GUIText f;
	public GUIText g;

	public GUIText h;

	public GameObject ax;
	public GameObject bx;
	public GameObject cx;
	public GameObject dx;
	public GameObject ex;
	public GameObject fx;
	public GameObject gx;

	// Use this for initialization
	void Start () 
	{
		Screen.showCursor = false;

		// Each won level turns on its own marker renderer independently, so any mix of wins shows.
		if(GLvars.level1won)
		{
			ax.renderer.enabled = true;
		}
		
		if(GLvars.level2won)
		{
			bx.renderer.enabled = true;
		}

		if(GLvars.level3won)
		{
			cx.renderer.enabled = true;
		}
		
		if(GLvars.level4won)
		{
			dx.renderer.enabled = true;
		}

		if(GLvars.level5won)
		{
			ex.renderer.enabled = true;
		}
		
		if(GLvars.level6won)
		{
			fx.renderer.enabled = true;
		}

		if(GLvars.level7won)
		{
			gx.renderer.enabled = true;
		}

		// The special label only appears before level 1 is won.
		if(!GLvars.level1won)
		{
			specialTxt.enabled = true;
		}
		else
		{
			specialTxt.enabled = false;
		}

		if(GLvars.level1won)
		{
			b.enabled = true;
			c.enabled = true;
			d.enabled = true;
		}
		
		// A tier's labels appear only when every level of the previous tier is won.
		if(GLvars.level2won && GLvars.level3won && GLvars.level4won)
		{
			e.enabled = true;
			f.enabled = true;
			g.enabled = true;
		}
		
		if(GLvars.level5won && GLvars.level6won && GLvars.level7won)
		{
			h.enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown("a"))
		{
			// Clearing the other flags matters because later scenes test these flags to choose
			// health, sounds and shots, so only one may be true.
			GLvars.level1 = true;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			// Starting over at level 1 sets the gun and hook to -1, which the other branches treat
			// as not held by testing for values below zero. The sword goes back to index 0 at
			// damage 10.
			charScript.gunIndex = -1;
			charScript.hookIndex = -1;
			charScript.swordIndex = 0;
			GLvars.swordDamage = 10;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel1");
		}
		
		if(Input.GetKeyDown("b") && GLvars.level1won)
		{
			GLvars.level1 = false;
			GLvars.level2 = true;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// The gun is only granted at its first tier. A gun already at index 1 from level 5
			// stays at 1, and its damage is left alone.
			if(charScript.gunIndex < 0)
			{
				charScript.gunIndex = 0;
				GLvars.bulletDamage = 5;
			}
			Application.LoadLevel("introLevel2");
		}
		
		if(Input.GetKeyDown("c") && GLvars.level1won)
		{
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = true;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;		
			Screen.showCursor = true;	
			if(charScript.swordIndex < 1)
			{
				charScript.swordIndex = 1;
				GLvars.swordDamage = 10;
			}
			// Tools from levels not yet won are taken away. For example, entering level 3 with
			// level 4 unwon drops the hook to -1 even if level 4 was played before.
			if(!GLvars.level2won)
			{
				charScript.gunIndex = -1;
			}
			if(!GLvars.level4won)
			{
				charScript.hookIndex = -1;
			}
			Application.LoadLevel("introLevel3");
		}
		
		if(Input.GetKeyDown("d") && GLvars.level1won)
		{
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = true;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// The hook is raised to index 0 only when absent. The gun and sword are then cut back
			// unless levels 2 and 3 have been won.
			if(charScript.hookIndex < 0)
			{
				charScript.hookIndex = 0;
			}
			if(!GLvars.level2won)
			{
				charScript.gunIndex = -1;
			}
			if(!GLvars.level3won)
			{
				charScript.swordIndex = 0;
			}
			Application.LoadLevel("introLevel4");
		}

		if(Input.GetKeyDown("e") && GLvars.level2won && GLvars.level3won && GLvars.level4won)
		{
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = true;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if(charScript.gunIndex < 1)
			{
				charScript.gunIndex = 1;
				GLvars.bulletDamage = 10;
			}
			Application.LoadLevel("introLevel5");
		}
		
		if(Input.GetKeyDown("f") && GLvars.level2won && GLvars.level3won && GLvars.level4won)
		{
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = true;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if(charScript.swordIndex < 2)
			{
				charScript.swordIndex = 2;
			}
			// Unlike the gun branches, sword damage is set to 15 even when the index was already 2
			// or higher.
			GLvars.swordDamage = 15;
			Application.LoadLevel("introLevel6");
		}
		
		
		if(Input.GetKeyDown("g") && GLvars.level2won && GLvars.level3won && GLvars.level4won)
		{
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = true;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if(charScript.hookIndex < 1)
			{
				charScript.hookIndex = 1;
			}
			// Hook height is set to 4 on every entry to level 7, whatever the hook index was.
			GLvars.hookHeight = 4;
			Application.LoadLevel("introLevel7");
		}

		if(Input.GetKeyDown("h") && GLvars.level5won && GLvars.level6won && GLvars.level7won)
		{
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = true;
			Screen.showCursor = true;
			// The final level forces every tool to its top index and damage, regardless of what
			// was won, so no upgrade check is needed here.
			charScript.hookIndex = 1;
			GLvars.hookHeight = 4;
			charScript.swordIndex = 2;
			GLvars.swordDamage = 15;
			charScript.gunIndex = 1;
			GLvars.bulletDamage = 10;
			Application.LoadLevel("introLevel8");
		}
	}
}
