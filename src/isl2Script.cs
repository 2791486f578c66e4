/*
 * Walks through a briefing before level2: pages 1 and 2 rewrite the words text, and page 3 hides
 * words and shows the cywords text instead. Update moves count with the arrow keys, and OnGUI
 * offers the button that loads level2 from page 3 onward.
 */
using UnityEngine;

[System.Serializable]
public class isl2Script : MonoBehaviour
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

	public GUIText cywords;
	
	public GUISkin customSkin;
	

	public isl2Script() {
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
		
		// Left is ignored below count 2, so the player can step back to page 1 but never to page
		// 0.
		if (Input.GetKeyDown("left") && count >= 2) {
			count--;
		}
		
		if (count == 1) {
			words.text = "Now ye be warned, cyclopses be a rather \n grumpy, private sort a’ people with an \n unfortunate hankerin' for eatin' humans. \n (Press right arrow to continue reading)";
		}

		
		if (count == 2) {
			words.text = "Polyphemus ha' been rumored ta crush \n his victims under giant boulders he \n throws and then eat up their scattered \nremains! \n (Press right arrow to continue reading, left to go back)";
		}
		
		// From count 3 the button appears; right keeps raising count, but no page block matches
		// above 3, so the display stays as page 3 left it.
		if (count == 3) {
			words.enabled = false;
			cywords.enabled = true;
		}

		
	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		// With buttonH at 200, the height buttonH / 2 makes a 200 × 100 button whose top edge is
		// 100 pixels below the screen's centre.
		if (count >= 3 && GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) {
			Application.LoadLevel ("level2");
		}
		
	}
	
	public override void Main() {}
}
