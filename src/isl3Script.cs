/*
 * Runs a briefing before level3: pages 1 and 2 put warning text in words, and page 3 swaps words
 * for the lotWords text. Update changes count with the arrow keys, and OnGUI shows the Scout the
 * island button from page 3 on, loading level3.
 */
using UnityEngine;

[System.Serializable]
public class isl3Script : MonoBehaviour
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
	
	public GUIText words;
	
	public int count;

	public GUIText lotWords;
	

	public isl3Script() {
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
		
		// Stepping back needs count of at least 2, so page 1 is the earliest page the player can
		// return to.
		if (Input.GetKeyDown("left") && count >= 2) {
			count--;
		}
		
		if (count == 1) {
			words.text = "Accordin’ to legend, here thar be a tribe that \n refuses ta eat anythin' but the lotus flowers that cover \n the island. But beware...\n(Press right arrow to continue reading)";
		}
		
		if (count == 2) {
			words.text = "Though each one gives off a delicious smellin' scent, \n the flowers be rumored ta cast a magical trance. \n So whatever ye do, avoid the temptation. \n(Press right arrow to continue reading, left to go back)";
		}
		
		// At count 3 and above the button is drawn; further right presses raise count without
		// changing what is shown.
		if (count == 3) {
			words.enabled = false;
			lotWords.enabled = true;
		}
	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		if (count >= 3 && GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) {
			Application.LoadLevel ("level3");
		}
		
	}
	
	public override void Main() {}
}
