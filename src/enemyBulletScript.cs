/*
 * Moves an enemy bullet 0.05 units per frame in a direction fixed at spawn, hurts the player on
 * contact and disappears on any trigger. Start copies the static right into realRight, so changing
 * right later doesn't turn bullets already in flight. Hitting the player plays the ouch sound for
 * the character's gender and removes 10 health.
 */
using UnityEngine;

[System.Serializable]
public class enemyBulletScript : MonoBehaviour
 {
	public float origPos;
	[System.NonSerialized]
	static public bool right;
	public bool realRight;

	public virtual void  Start()
	{
		realRight = right;
		origPos = transform.position.x;
	}

	public virtual void  Update()
	{
		if(!realRight)
		{
			Vector3 pos = transform.position;
			pos.x = transform.position.x - 0.05f;
			transform.position = pos;
		}
		else
		{
			Vector3 pos = transform.position;
			pos.x = transform.position.x + 0.05f;
			transform.position = pos;
		}
	}

	public virtual void  OnCollisionEnter( Collision  col )
	{
		if(col.gameObject.CompareTag("player"))
		{
			if((GLvars.characterGender == "female"))
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/femaleOuch"), transform.position, GLvars.ouchVol);
			else
			if((GLvars.characterGender == "male"))
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/maleOuch"), transform.position, GLvars.ouchVol);
			GLvars.charHealth -= 10;
			Destroy(this.gameObject);
		}
	}

	public virtual void  OnTriggerEnter( Collider  col )
	{
		Destroy(this.gameObject);
	}

	public virtual void  Main()
	{
	}
}
