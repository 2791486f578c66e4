/*
 * Tracks player contact with a solid block. Collisions set and clear GLvars.land, and trigger
 * contact writes the static left/right flags in charScript depending on which side the player is
 * on.
 */
using UnityEngine;

public class solidScript : MonoBehaviour 
{
	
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
			GLvars.land = true;
		}
	}

	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.CompareTag("player"))
		{
			GLvars.land = false;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.CompareTag("player"))
		{
			// When the x values are equal, both tests pass and the second wins, leaving left true
			// and right false.
			if(transform.position.x <= col.transform.position.x)
			{
				charScript.left = false;
				charScript.right = true;
			}

			if(transform.position.x >= col.transform.position.x)
			{
				charScript.right = false;
				charScript.left = true;
			}
		}
	}
	void OnTriggerExit(Collider col)
	{
		// Any collider leaving the trigger, not only the player, sets both flags back to true.
		charScript.left = true;
		charScript.right = true;
	}
}
