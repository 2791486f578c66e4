/*
 * Shows a brief warning before level7: page 1 sets the words text and page 2 hides words and shows
 * the apwords text. Update moves count with the arrow keys, and OnGUI offers the button that loads
 * level7 once count reaches 2.
 */
using UnityEngine;

[System.Serializable]
public class isl7Script : MonoBehaviour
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

	public GUIText apwords;
	
	public GUISkin customSkin;

	public isl7Script() {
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
		
		// Left works from count 2 up, so it can return from page 2 to page 1 but not to page 0.
		if (Input.GetKeyDown("left") && count >= 2) {
			count--;
		}
		
		if (count == 1) {
			words.text = "Rumor speaks that Apollo is rarely on the island. So \n try not ta bother any o' the cattle and ye'll be fine. \n But if Apollo IS on tha island, he will likely \n not take kindly ta trespassers, savvy? \n (Press right arrow to continue reading)";
		}
		
		// The swap shares its page with the first frame the button is drawn, since OnGUI checks
		// count >= 2 as well.
		if (count == 2) {
			words.enabled = false;
			apwords.enabled = true;
		}
	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		if (count >= 2 && GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) {
			Application.LoadLevel ("level7");
		}
		
	}
	
	public override void Main() {}
}
