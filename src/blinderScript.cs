using UnityEngine;

public class blinderScript : MonoBehaviour {
	
	public float beginTime;

	// Use this for initialization
	void Start () {
	
		beginTime = Time.time;

	}
	
	// Update is called once per frame
	void Update () {
		
		// Removes itself three seconds after it appears.
		if (Time.time - beginTime >= 3)
		{
			Destroy (this.gameObject);
		}
		
	}
}
