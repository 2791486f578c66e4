/*
 * Shows the Play Game button on the opening screen and loads the letter scene when it is clicked.
 * Start computes the half sizes that OnGUI uses to place it.
 */
using UnityEngine;

[System.Serializable]
public class introScript : MonoBehaviour
{
	public GUISkin customSkin;

	public int buttonW = 200;
	
	public int buttonH = 100;
	
	public int winPromptW = 500;
	
	public int winPromptH = 500;
	
	public int halfPromptW;
	
	public int halfPromptH;

	
	public float halfScreenW;
	
	public float halfButtonW;
	
	public float halfScreenH;
	
	public float halfButtonH;

	public Texture img;

	public Texture img1;

	public introScript() {
		halfPromptW = winPromptW / 2;
		halfPromptH = winPromptH / 2;
	}

	public override void Start () {
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;
		halfScreenH = Screen.height / 2;
		halfButtonH = buttonH / 2;
	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		GUI.enabled = true;
		// With buttonH at 100, the 200 × 100 button sits just below centre, at (412, 434) on a
		// 1024 × 768 screen.
		if (GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH), "Play Game")) {
			Application.LoadLevel ("letter");
		}
		
	}
	
	public override void Main() {}
}
