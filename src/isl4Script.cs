/*
 * Shows a briefing before level4: page 1 sets the words text and page 2 hides words and shows the
 * cirwords text. Update moves count with the arrow keys, and OnGUI offers the button that loads
 * level4 once count reaches 2.
 */
using UnityEngine;

[System.Serializable]
public class isl4Script : MonoBehaviour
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

	public int count;
	
	public GUIText words;

	public GUIText cirwords;
	
	public GUISkin customSkin;
	
	public isl4Script() {
		halfPromptW = winPromptW / 2;
		halfPromptH = winPromptH / 2;
	}
	
	public override void Start () {
		count = 0;
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;
		halfScreenH = Screen.height / 2;
		halfButtonH = buttonH / 2;
	}
	
	public override void Update () {
		if (Input.GetKeyDown("right")) {
			count++;
		}
		
		// Left needs count of 2 or more, so from page 2 it returns to page 1 but never to page 0.
		if (Input.GetKeyDown("left") && count >= 2) {
			count--;
		}
		
		if (count == 1) {
			words.text = "She’s a fearful sorceress… renowned around these \n parts for her mesmerizin' beauty and terrifyin' power. \n (Press right arrow key to continue reading)";
		}
		
		if (count == 2) {
			words.enabled = false;
			cirwords.enabled = true;
		}
		
	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		// The button appears on the same page as the cirwords swap, as a 200 × 100 rect just below
		// the screen's centre.
		if (count >= 2 && GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) {
			Application.LoadLevel ("level4");
		}
		
	}
	
	public override void Main() {}
}
