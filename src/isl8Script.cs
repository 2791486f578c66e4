/*
 * Dialogue screen before level 8, driven by a count of right-arrow presses. Update advances count
 * and swaps the text, and OnGUI shows a button that loads "level8" once count reaches 2. The
 * constructor halves the prompt size from the field initialisers, and Start halves the screen and
 * button sizes for layout.
 */
using UnityEngine;

public class isl8Script : MonoBehaviour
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
    public int count = 0;
    public GUIText words;
    public GUIText capwords;

    public isl8Script()
    {
        // Field initialisers run before this body, so with the defaults halfPromptW and
        // halfPromptH are 250.
        halfPromptW = winPromptW / 2;
        halfPromptH = winPromptH / 2;
    }

    void Start()
    {
        // Integer division happens before the float store, so a 1025-pixel width gives 512.
        halfScreenW = Screen.width / 2;
        halfButtonW = buttonW / 2;
        halfScreenH = Screen.height / 2;
        halfButtonH = buttonH / 2;

    }
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown("right"))
        {
            count = count + 1;
        }

        if (Input.GetKeyDown("left"))
        {
            // Left only steps down as far as 1, so count never returns to 0, and from 0 or 1 the
            // key does nothing.
            if (count >= 2)
            {
                count = count - 1;
            }
        }

        if (count == 1)
        {
            words.text = "Morgan…this be Captain O’Malley captain of the " + 
            "\nQueen’s Revenge. Captain, this here be Morgan, one " +
            "\nof the Queen’s best scouts. I swear by me boots! " +
            "\n(Press the right arrow to continue reading)";
        }

        // At 2 the narrator text is hidden and capwords shown; further presses keep raising count
        // but change nothing here.
        if (count == 2)
        {
            words.enabled = false;
            capwords.enabled = true;
        }
	}

    void OnGUI()
    {
        GUI.skin = customSkin;

        if (count >= 2)
        {
            // With the defaults the button is 200 by 100, its left edge 100 pixels left of centre
            // and its top 100 pixels below centre.
            if (GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Fight the Captain"))
            {
                Application.LoadLevel("level8");
            }
        }
    }
}
