using UnityEngine;

public class seaScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Any contact between the player and the sea sets health to zero, whatever health remains.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("player"))
		{
			AudioSource.PlayClipAtPoint (Resources.Load("Sounds/waterSound") as AudioClip, transform.position, GLvars.waterVol);
			GLvars.charHealth = 0;
		}
	}
}
