using UnityEngine;

/// <summary>
/// Loops the travel music on the map at the current music volume.
/// </summary>
public class cameraMapScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        // Volume is taken from GLvars.musicVol once, at start.
        AudioSource music = (AudioSource)gameObject.AddComponent("AudioSource");
        music.clip = (AudioClip)Resources.Load("Sounds/Music/Travel");
        music.volume = GLvars.musicVol;
        music.loop = true;
        music.Play();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
