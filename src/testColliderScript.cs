using UnityEngine;

public class testColliderScript : MonoBehaviour 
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
			// Raises the jumpOnBox flag when the player touches this collider; the flag is never
			// cleared here.
			GLvars.jumpOnBox = true;
		}
	}
}
