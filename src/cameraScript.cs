/*
 * Keeps the camera on the player and plays looped music chosen from the GLvars level flags.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour {

    public GameObject player;
 	// Use this for initialization
	void Start () {
        AudioSource music = (AudioSource)gameObject.AddComponent("AudioSource");
        music.volume = GLvars.musicVol;
        music.loop = true;

        // The first matching group wins: levels 1 to 4 share one theme, 5 to 7 another, and level
        // 8 gets the boss track.
        if (GLvars.level1 || GLvars.level2 || GLvars.level3 || GLvars.level4)
        {
            music.clip = (AudioClip)Resources.Load("Sounds/Music/Island theme");
        }
        else if (GLvars.level5 || GLvars.level6 || GLvars.level7)
        {
            music.clip = (AudioClip)Resources.Load("Sounds/Music/Island Theme 2");
        }
        else if (GLvars.level8)
        {
            music.clip = (AudioClip)Resources.Load("Sounds/Music/Boss Fight(fixed)");
        }
        music.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Copies the player's x and y in two steps while leaving the camera's z untouched, so the
		// viewing distance stays fixed.
		Vector3 pos = this.transform.position;
		pos.x = player.transform.position.x;
		this.transform.position = pos;
		pos = this.transform.position;
		pos.y = player.transform.position.y;
		this.transform.position = pos;
	}

}
