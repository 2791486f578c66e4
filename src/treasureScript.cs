using UnityEngine;

public class treasureScript : MonoBehaviour 
{
	public AudioClip treasureSound;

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
			// A single treasure drop gives 10 gold.
			GLvars.gold = GLvars.gold + 10;
			AudioSource.PlayClipAtPoint (treasureSound, transform.position, GLvars.goldVol);
			Destroy(this.gameObject);
		}
	}
}
