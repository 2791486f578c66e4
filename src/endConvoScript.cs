/*
 * Steps through a closing conversation with the arrow keys, then offers a button that loads the
 * win scene. Update tracks the page in count, rewrites the speech GUIText every frame and switches
 * which portrait renderers and text objects are visible. OnGUI shows the Sail the High Seas button
 * once count reaches 2, and the first page's wording depends on GLvars.fleeceGiven.
 */
using UnityEngine;

[System.Serializable]
public class endConvoScript : MonoBehaviour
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
	
	public GameObject davey;
	
	public GameObject lancaster;
	
	public GameObject cap;
	
	public GameObject capBack;
	
	public GameObject back;


	public endConvoScript() {
		halfPromptW = winPromptW / 2;
		halfPromptH = winPromptH / 2;
	}

	public override void Start () {
		// The cursor is turned on so the closing button can be clicked.
		Screen.showCursor = true;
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
		
		// Left never takes count below 0; right has no upper limit, and above 2 none of the page
		// blocks match, so the last page stays as it was.
		if (Input.GetKeyDown("left") && count >= 1) {
			count--;
		}
		
		// object.Equals compares the boxed bool by value; if fleeceGiven is still null, neither
		// this check nor the next one matches and words keeps its scene text.
		if (object.Equals(GLvars.fleeceGiven, true) && count == 0) {
			words.text = "This…this be the golden fleece…well swab me decks \nand call me a ship, it really does exist! Ahaha, \nthis be one of the happiest days o’ my life! Here, \ntake my Captain's hat. The Queen’s Revenge, she’s \nyours now! With this fleece I can buy ten Queen’s \nrevenge. Hades, I could even settle down in Florin \nlike I always wanted! \n(Press right arrow to continue reading)";
				
		}
		
		if (object.Equals(GLvars.fleeceGiven, false) && count == 0) {
			words.text = "Ow! Ah, ta be honest I was starting ta lose hope \nthat I’d ever meet a pirate who could defeat me…. \nArrr, Good on ya Mate! Or should I say Captain? \n(Press right arrow to continue reading)";	
			}
		
		
		// Going back to the captain's page shows the captain and the captain's text again.
		if (count == 0) {
			words.enabled = true;
			capBack.renderer.enabled = true;
			cap.renderer.enabled = true;
			lancaster.renderer.enabled = false;
			back.renderer.enabled = false;
			calwords.enabled = false;
		}
		
		// Switches the scene to Lancaster's page: the other speakers and the captain's text are
		// hidden, and the new portrait and text shown.
		if (count == 1) {
			words.enabled = false;
            capBack.renderer.enabled = false;
            lancaster.renderer.enabled = true;
            cap.renderer.enabled = false;
            back.renderer.enabled = true;
            davey.renderer.enabled = false;
            calwords.enabled = true;
            calwords.text = "Ha! Always knew ye had the making a greatness in ye! \nYe earned this. Don’t be forgettin’ ole’ Lancaster \nnow that yer the big Captain, eh? \n(Press right arrow to continue reading, left to go back)";	
    	}
		
		 // Only Lancaster is swapped for Davey here; the other visibility settings carry over from
		 // page 1, which count always passes through on its way to 2.
		 if (count == 2)
            {
                lancaster.renderer.enabled = false;
                davey.renderer.enabled = true;
                calwords.text = "Shiver me timbers, I always knew ye could do it \nMorgan! I mean Captain Morgan! Ah! \nI’m just so excited for ye!";
            }

	}
	
	public override void OnGUI () {
		GUI.skin = customSkin;
		// The && skips drawing the button at all until count is 2; it is 200 × 100 at (halfScreenW
		// − 100, halfScreenH + 100).
		if (count >= 2 && GUI.Button (new Rect (halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Sail the High Seas")) {
			Application.LoadLevel ("win");
		}
		
	}
	
	public override void Main() {}
}
