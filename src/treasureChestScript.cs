using UnityEngine;

public class treasureChestScript : MonoBehaviour 
{
	public AudioClip goldSound;
	public int i;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("player"))
		{
			// A chest gives 30 gold and plays the gold sound three times at once.
			GLvars.gold = GLvars.gold + 30;

			for(i = 0; i < 3; i++)
				AudioSource.PlayClipAtPoint (goldSound, transform.position, GLvars.goldVol);
			Destroy(this.gameObject);
		}
	}
}
