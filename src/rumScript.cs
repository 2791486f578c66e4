using UnityEngine;

public class rumScript : MonoBehaviour 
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
			// Heals 20 only when that would not exceed maxCharHealth; otherwise the rum stays in
			// the world for later.
			if(GLvars.charHealth <= GLvars.maxCharHealth - 20)
			{
				AudioSource.PlayClipAtPoint (Resources.Load("Sounds/rumSound") as AudioClip, transform.position, GLvars.rumVol);
				GLvars.charHealth = GLvars.charHealth + 20;
				Destroy(this.gameObject);
			}
		}
	}
}
