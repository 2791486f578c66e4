/*
 * Ends a level once the player reaches this object's x position, comparing GLvars.playerX with the
 * transform every frame and either holding or completing the level depending on collected gold.
 * Completion writes shared GLvars state (health reset, win flags, cash) and then loads the "map"
 * scene, so the level flags must already identify the current level.
 */
using UnityEngine;

public class IsEnd : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
    {
        if (GLvars.playerX >= this.transform.position.x)
        {
            // While GLvars.gold is below GLvars.totalGold the goal is not met, and
            // charScript.right is cleared instead of finishing.
            if (GLvars.gold < GLvars.totalGold)
            {
                charScript.right = false;
            }
            else
            {
                GLvars.monsterDead = false;
                GLvars.charHealth = 100;
                GLvars.wonLevel = true;
                // Only reached when gold is at least totalGold, so the difference is the surplus;
                // with totalGold 10 and gold 13, cash rises by 3.
                GLvars.cash = GLvars.cash + Mathf.Abs(GLvars.totalGold - GLvars.gold);

                // Every level flag that is set marks its own won flag, and nothing here clears the
                // level flags.
                if (GLvars.level1)
                {
                    GLvars.level1won = true;
                }

                if (GLvars.level2)
                {
                    GLvars.level2won = true;
                }

                if (GLvars.level3)
                {
                    GLvars.level3won = true;
                }

                if (GLvars.level4)
                {
                    GLvars.level4won = true;
                }

                if (GLvars.level5)
                {
                    GLvars.level5won = true;
                }

                if (GLvars.level6)
                {
                    GLvars.level6won = true;
                }

                if (GLvars.level7)
                {
                    GLvars.level7won = true;
                }

                if (GLvars.level8)
                {
                    GLvars.level8won = true;
                }
                Application.LoadLevel("map");
            }
        }
        // Checked separately from the branch above, so whenever the player is left of this object
        // charScript.right is set again.
        if (GLvars.playerX < this.transform.position.x)
        {
            charScript.right = true;
        }

	}
}
