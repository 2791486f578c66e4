/*
 * Draws two image buttons side by side. Each click stores a gender and name in the shared GLvars
 * state and loads the locker scene.
 */
using UnityEngine;

public class charSelector : MonoBehaviour
{
	public GUISkin customSkin;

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

	public charSelector()
	{
		halfPromptW = winPromptW/2;
		halfPromptH = winPromptH/2;
	}

	void Start()
	{
		// Start caches half sizes so OnGUI can centre the pair on every frame.
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;
		
		halfScreenH = Screen.height / 2;
		halfButtonH = buttonH / 2;
	}
	
	void OnGUI()
	{
		GUI.skin = customSkin;
		GUI.enabled = true;
		// With the default 200 size, the left button spans 300 to 100 pixels left of centre and
		// the right one spans 100 to 300 right of it. Both sit 50 pixels below vertical centre.
		if (GUI.Button(new Rect (halfScreenW - (halfButtonW * 3), halfScreenH - halfButtonH + 50, 
		                         buttonW, buttonH), img))
		{
			GLvars.characterGender = "male";
			GLvars.characterName = "Morgan";
			Application.LoadLevel ("locker");
		}
		if (GUI.Button(new Rect (halfScreenW + halfButtonW, halfScreenH - halfButtonH + 50, 
		                         buttonW, buttonH), img1))
		{
			GLvars.characterGender = "female";
			GLvars.characterName = "Morgan";
			Application.LoadLevel ("locker");
		}
	}
}
