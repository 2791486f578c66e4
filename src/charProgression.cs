/*
 * Shows a centred upgrade window, toggled with the C key, where the player spends GLvars.cash on
 * more maximum health or a higher maxCharSpeed. Update flips the static showBox flag, OnGUI draws
 * the window and its buttons only while the flag is set, and the X button clears it again.
 */
using UnityEngine;

[System.Serializable]
public class charProgression : MonoBehaviour
{
	public int buttonW = 25;
	
	public int buttonH = 25;
	
	public int winPromptW = 500;
	
	public int winPromptH = 250;
	
	public int halfPromptW;
	
	public int halfPromptH;

	
	public float halfScreenW;
	
	public float halfButtonW;
	
	public float halfScreenH;
	
	public float halfButtonH;
	
	/// <summary>
	/// Static, so every instance of this component shares one open or closed state for the window.
	/// </summary>
	[System.NonSerialized]
	public static bool showBox = false;
	
	public GUISkin customSkin;

	public charProgression() {
		halfPromptW = winPromptW / 2;
		halfPromptH = winPromptH / 2;
	}

	/// <summary>
	/// Screen size is halved with integer division before it becomes a float; a 1024 × 768 screen
	/// gives 512 and 384.
	/// </summary>
	public override void Start () {
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;
		halfScreenH = Screen.height / 2;
		halfButtonH = buttonH / 2;
	}
	
	public override void Update () {
		if(Input.GetKeyDown("c")) {
			showBox = !showBox;
			print(showBox);
		}
		
	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		if (showBox) {
			Screen.showCursor = true;
			// Centres the 500 × 250 window; on 1024 × 768 the group starts at (262, 259), and
			// every rect up to EndGroup is relative to it.
			GUI.BeginGroup (new Rect(halfScreenW - halfPromptW, halfScreenH - halfPromptH, winPromptW, winPromptH));
			GUI.Box (new Rect (0, 0, winPromptW, winPromptH), string.Empty);
			Screen.showCursor = true;
			GUI.Label(new Rect (195, 5, winPromptW, winPromptH), "Upgrade your Character \n Spendable gold is:" + GLvars.cash);
			
			if (GUI.Button (new Rect (50, 50, 175, 175), "Current max health: " + GLvars.maxCharHealth + "\n Would you like to \n increase your \n max health? \n (Cost: 30 Gold)")) {
				// A purchase goes through only when cash covers it: with 45 gold, one click leaves
				// 15 and lifts maxCharHealth from 100 to 105, and a second click does nothing.
				if (GLvars.cash >= 30)
				{
				GLvars.maxCharHealth = GLvars.maxCharHealth + 5;
				GLvars.cash = GLvars.cash - 30;
				print(GLvars.maxCharHealth);
				}
			}
			
			
			if (GUI.Button (new Rect (275, 50, 175, 175), "Current speed: " + GLvars.charSpeed + "\n Would you like to \n increase your speed? \n (Cost: 10 Gold)")) {
				if (GLvars.cash >= 10)
				{
				// Each purchase adds 0.005, so the starting 0.05 becomes 0.055 after one.
				GLvars.maxCharSpeed = GLvars.maxCharSpeed + 0.005f;
				GLvars.cash = GLvars.cash - 10;
				print(GLvars.charSpeed);
				}
			}
			
			
			// Places the close button in the group's top-right corner, at x = 500 − 25 = 475.
			if (GUI.Button (new Rect (winPromptW - buttonW, 0, buttonW, buttonH), "X")) {
				showBox = false;
			}
			
			
			GUI.EndGroup ();
		}
	}
	
	public override void Main() {}
}
