using UnityEngine;

/// <summary>
/// Plays the main theme on loop in the dialogue scenes, at the current music volume.
/// </summary>
public class cameraDiagScript : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // A fresh AudioSource is added each time this starts; the volume is read once and not
        // tracked after.
        AudioSource music = (AudioSource)gameObject.AddComponent("AudioSource");
        music.clip = (AudioClip)Resources.Load("Sounds/Music/Main theme");
        music.volume = GLvars.musicVol;
        music.loop = true;
        music.Play();
    }
	
	// Update is called once per frame
	void Update () {
	    
	}
}
