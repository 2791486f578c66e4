/*
 * Handles weapon switching by key: each frame, 's', 'g' and 'h' toggle GLvars.currWeapon between
 * that weapon and "unequipped". Start also computes half sizes of a prompt window, the screen and
 * a button.
 */
using UnityEngine;

[System.Serializable]
public class inventoryScript : MonoBehaviour
{
    public GUISkin customSkin;
    public int buttonW;
    public int buttonH;
    public int winPromptW;
    public int winPromptH;
    public int halfPromptW;
    public int halfPromptH;
    public float halfScreenW;
    public float halfButtonW;
    public float halfScreenH;
    public float halfButtonH;
    public bool showBox;
    public Texture sword0;
    public Texture sword1;
    public Texture sword2;
    public Texture gun0;
    public Texture gun1;
    public Texture hook0;
    public Texture hook1;
    public Texture unequipped;
    
    public inventoryScript()
    {
        // Default button size of 25 by 25.
        this.buttonW = 25;
        this.buttonH = 25;
    }
    
    public virtual void Start()
    {
        this.winPromptW = 475;
        this.winPromptH = 475;
        // Integer division comes before the float fields store the result: a 25-pixel button gives
        // 12, and a 1025-pixel-wide screen gives 512.
        this.halfPromptH = this.winPromptH / 2;
        this.halfPromptW = this.winPromptW / 2;
        this.halfScreenW = Screen.width / 2;
        this.halfButtonW = this.buttonW / 2;
        this.halfScreenH = Screen.height / 2;
        this.halfButtonH = this.buttonH / 2;
    }
    
    public virtual void Update()
    {
        if (Input.GetKeyDown("s"))
            if (GLvars.currWeapon != "sword")
                GLvars.currWeapon = "sword";
            else if (GLvars.currWeapon == "sword")
                GLvars.currWeapon = "unequipped";
        // The gun and hook keys do nothing until charScript reports an index above -1 for them;
        // pressing the key of the weapon already held unequips it.
        if (Input.GetKeyDown("g") && charScript.gunIndex > -1)
            if (GLvars.currWeapon != "gun")
                GLvars.currWeapon = "gun";
            else if (GLvars.currWeapon == "gun")
                GLvars.currWeapon = "unequipped";
        if (Input.GetKeyDown("h") && charScript.hookIndex > -1)
            if (GLvars.currWeapon != "hook")
                GLvars.currWeapon = "hook";
            else if (GLvars.currWeapon == "hook")
                GLvars.currWeapon = "unequipped";
    }
}
