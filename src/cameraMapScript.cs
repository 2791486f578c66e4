using UnityEngine;

/// <summary>
/// Loops the travel music on the map at the current music volume.
/// </summary>
public class cameraMapScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        AudioSource tmp = null;

        // Volume is taken from GLvars.musicVol once, at start.
        tmp = (AudioSource)gameObject.AddComponent("AudioSource");
            tmp.clip = (AudioClip)Resources.Load("Sounds/Music/Travel");
            tmp.volume = GLvars.musicVol;
            tmp.loop = true;
            tmp.Play();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
