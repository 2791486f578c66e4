/*
 * Presents a briefing before level6: pages 1 and 2 set the words text and page 3 swaps it for the
 * sirwords text. Update tracks the page in count from the arrow keys, and OnGUI shows the Scout
 * the island button from page 3 onward, loading level6.
 */
using UnityEngine;

[System.Serializable]
public class isl6Script : MonoBehaviour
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

	public GUIText sirwords;
	
	public GUISkin customSkin;
	
	public isl6Script() {
		halfPromptW = winPromptW / 2;
		halfPromptH = winPromptH / 2;
	}
	
	public override void Start () {
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;
		halfScreenH = Screen.height / 2;
		halfButtonH = buttonH / 2;
		count = 0;
	}
	
	public override void Update () {
		if (Input.GetKeyDown("right")) {
			count++;
		}
		
		// Left only acts at count 2 or more, so page 0 cannot be reached again once the player has
		// moved past it.
		if (Input.GetKeyDown("left") && count >= 2) {
			count--;
		}
		
		if (count == 1) {
			words.text = "It may look pretty, but it’s notorious for the Sirens \n that populate tha waters in and around it. Sirens be a \n terrifying blend o’ woman and fish. \n(Press right arrow to continue reading)";
		}
		
		if (count == 2) {
			words.text = "They’re known ta prey on all seafarin' folks who dare \n ta get near the cove. They compel their prey with \n their strikin' voices. Beware and evade \n their besotted songs, or else Poseidon help ye… \n (Press right arrow to continue reading, left to go back)";
		}
		
		// Beyond 3 no block matches, so extra right presses only grow count while the page 3
		// display and the button remain.
		if (count == 3) {
			words.enabled = false;
			sirwords.enabled = true;
		}
	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		// The button is not drawn until count reaches 3; it measures 200 × 100 with its top 100
		// pixels below centre.
		if (count >= 3 && GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) {
			Application.LoadLevel ("level6");
		}
		
	}
	
	public override void Main() {}
}
