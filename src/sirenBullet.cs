/*
 * A projectile that copies the static direction flag once at Start and then moves 0.05 units per
 * frame along x. Hitting the player costs 15 health and sets GLvars.slow. Entering any trigger
 * destroys it.
 */
using UnityEngine;

public class sirenBullet : MonoBehaviour 
{
	public float origPos;
	public static bool right;
	public bool realRight;
	// Use this for initialization
	void Start () 
	{
		// The copy fixes this bullet's direction, so later shots that change the static flag do
		// not turn it around.
		realRight = right;
		origPos = transform.position.x;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!realRight)
		{
			transform.position = new Vector3(transform.position.x - 0.05f,transform.position.y,transform.position.z);
		}
		else
		{
			transform.position = new Vector3(transform.position.x + 0.05f,transform.position.y,transform.position.z);
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("player"))
		{
			GLvars.charHealth = GLvars.charHealth - 15;
			GLvars.slow = true;
			Destroy(this.gameObject);
		}
	}

	void OnTriggerEnter(Collider col)
	{
		Destroy(this.gameObject);
	}
}
