/*
 * Steps through a briefing with the arrow keys. count, reset to 0 in Start, selects the text each
 * frame, and at step 3 the lancaster renderer is hidden and the davey renderer shown. From step 4
 * on, OnGUI offers a button that loads the "map" scene. The screen and button halves computed in
 * Start are used only to place that button.
 */
using UnityEngine;

public class lockerScript : MonoBehaviour 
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
    /// <summary>
    /// Step index: 0 leaves the scene's initial text, 1 to 4 each set a line, and higher values
    /// keep the step 4 text.
    /// </summary>
    public int count;
    public GUIText words;
    public GUISkin customSkin;
    public GameObject lancaster;
    public GameObject davey;

    public lockerScript()
    {
        halfPromptW = winPromptW / 2;
        halfPromptH = winPromptH / 2;
    }

    void Start()
    {
        count = 0;
        halfScreenW = Screen.width / 2;
        halfButtonW = buttonW / 2;
        halfScreenH = Screen.height / 2;
        halfButtonH = buttonH / 2;

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("right"))
        {
            count = count + 1;
        }

        if (Input.GetKeyDown("left"))
        {
            // Left only steps back from 2 or higher, so once the briefing has begun count never
            // drops below 1.
            if (count >= 2)
            {
                count = count - 1;
            }
        }

        if (count == 1)
        {
            words.text = "Arr, but don’t ye worry, on this journey ye’ll " +
            "\n have plenty o’ time ta work yer ways " +
            "\n up in rank. " +
            "\n (Press right arrow to continue)";
        }

        if (count == 2) {
            words.text = "Now, ye go see Davey, the ship’s resident " +
            "\n Botswain and Weapons master. She’ll get " +
            "\n you suited up and ready for work. " +
            "\n (Press right arrow to continue, left to go back)";
        }

        // The text and renderers are rewritten every frame while count is 3, not only on arrival.
        if (count == 3)
        {
            lancaster.renderer.enabled = false;
            davey.renderer.enabled = true;
            words.text = "Ahoy, I’m Davey. It’s my job to survey the " +
            "\n maintenance of the ship and its supply locker. " +
            "\n So you’re the new recruit eh? " +
            "\n Well, it’s good ta meet ya! " +
            "\n (Press right arrow to continue, left to go back)";
        }

        if (count == 4)
        {
            words.text = "Being of cabin boy rank, you now have access " +
            "\n to the map and a wooden sword. As you move " +
            "\n up in rank, you will gain access ta more " +
            "\n types of useful tools and weapons.";
        }
    }

    void OnGUI()
    {

        GUI.skin = customSkin;

        // Right presses beyond 4 still raise count, and the button stays visible for any value
        // from 4 up.
        if (count >= 4)
        {
            if (GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Start Your Adventure"))
            {
                Application.LoadLevel("map");
            }
        }
    }
}
