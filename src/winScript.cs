/*
 * End screen that shows the boy or girl model according to GLvars.characterGender and offers a
 * "Credits" button that loads the "credits" scene. Layout values come from the constructor and
 * Start, as in the other menu scripts.
 */
using UnityEngine;

public class winScript : MonoBehaviour {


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
    public GameObject boy;
    public GameObject girl;

    public winScript()
    {
        halfPromptW = winPromptW / 2;
        halfPromptH = winPromptH / 2;
    }

	// Use this for initialization
	void Start () {

        halfScreenW = Screen.width / 2;
        halfButtonW = buttonW / 2;
        halfScreenH = Screen.height / 2;
        halfButtonH = buttonH / 2;

        // Only the renderer matching "female" or "male" is enabled; for any other string this
        // script turns neither on.
        if (GLvars.characterGender == "female")
        {
            girl.renderer.enabled = true;
        }
        else if (GLvars.characterGender == "male")
        {
            boy.renderer.enabled = true;
        }
	}

    void OnGUI()
    {

        GUI.skin = customSkin;

        // With the defaults the button is 200 by 50, 10 pixels right of the centred position and
        // 225 pixels below the screen centre.
        if (GUI.Button(new Rect(halfScreenW - halfButtonW + 10, halfScreenH + halfButtonH + 125, buttonW, buttonH / 4), "Credits"))
        {
            Application.LoadLevel("credits");
        }

    }
}
