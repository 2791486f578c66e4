/*
 * Shows a short briefing before the first island and then lets the player load level1. Update
 * moves count with the arrow keys and sets the words text for page 1, and OnGUI shows the Scout
 * the island button once count is at least 1.
 */
using UnityEngine;

[System.Serializable]
public class isl1Script : MonoBehaviour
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
	
	public GUISkin customSkin;
	
	public GUIText words;

	public isl1Script() {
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
		
		// Left works only from count 2 upward, so once past page 0 the player cannot return to it;
		// page 0 shows whatever text words held in the scene.
		if (Input.GetKeyDown("left") && count >= 2) {
			count--;
		}
		
		if (count == 1) {
			words.text = "It’ll be yer job when we run aground \n to go scout out the island and make sure there aren’t \n any nasty surprises waiting for the rest of the crew.";
		}

	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		// The button is 200 × 100 at (halfScreenW − 100, halfScreenH + 100) and is not drawn at
		// all on page 0.
		if (count >= 1 && GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) {
			Application.LoadLevel ("level1");
		}
		
	}
	
	public override void Main() {}
}
