/*
 * Draws a single Return Home button on the credits screen that loads the title scene when clicked.
 * Start halves the screen and button sizes once, and OnGUI uses those values each GUI pass to
 * place the button.
 */
using UnityEngine;

[System.Serializable]
public class creditScript : MonoBehaviour
{
	public int buttonW = 200;
	
	public int buttonH = 200;
	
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
	
	public GUISkin customSkin;
	
	public creditScript() {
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
		// The button is 200 × 50 at (halfScreenW − 90, halfScreenH + 225), which on a 1024 × 768
		// screen is (422, 609).
		if (GUI.Button (new Rect (halfScreenW - halfButtonW + 10, halfScreenH + halfButtonH + 125, buttonW, buttonH / 4), "Return Home")) {
			Application.LoadLevel ("title");
		}
		
	}
	
	public override void Main() {}
}
