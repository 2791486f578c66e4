/*
 * Shows a single "Board Ship" button that loads the "charSelection" scene, placed using sizes
 * halved in the constructor and Start.
 */
using UnityEngine;

public class letterScript : MonoBehaviour {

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

    public letterScript()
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
	}

    void OnGUI()
    {

        GUI.skin = customSkin;

        // With the defaults the button is 200 wide and 50 high; on an 800 by 600 screen its corner
        // sits at x 310, y 525.
        if (GUI.Button(new Rect(halfScreenW - halfButtonW + 10, halfScreenH + halfButtonH + 125, buttonW, buttonH / 4), "Board Ship"))
        {
            Application.LoadLevel("charSelection");
        }

    }
}
