/*
 * Walks the player through a briefing before level5: pages 1 and 2 write warning text into words,
 * and page 3 hides it and shows calwords. Update moves count with the arrow keys, and OnGUI draws
 * the button that loads level5 from count 3 upward.
 */
using UnityEngine;

[System.Serializable]
public class isl5Script : MonoBehaviour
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

	public GUIText calwords;
	
	public GUISkin customSkin;
	
	public isl5Script() {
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
		
		// Left is honoured only from count 2, so the first page cannot be revisited once left.
		if (Input.GetKeyDown("left") && count >= 2) {
			count--;
		}
		
		if (count == 1) {
			words.text = "This be Ogygia, the isle o' mirage. Trust me, \n it will seem ta contain paradise, but \n don’t let that trick ye. It’s home ta the sea \n nymph Calypso. \n(Press right arrow to continue reading)";
		}
		
		if (count == 2) {
			words.text = "She’s beautiful that one, but lonely… \n if she's alerted ta yer presence she will \n attempt ta keep you on her island. So hurry \n back, eh, Matey? \n (Press right arrow to continue reading, left to go back)";
		}
		
		// Count keeps climbing with further right presses, but nothing changes above 3, and the
		// button stays visible.
		if (count == 3) {
			words.enabled = false;
			calwords.enabled = true;
		}
	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		// The 200 × 100 button is placed at (halfScreenW − 100, halfScreenH + 100), e.g. (412,
		// 484) on 1024 × 768.
		if (count >= 3 && GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) {
			Application.LoadLevel ("level5");
		}
		
	}
	
	public override void Main() {}
}
