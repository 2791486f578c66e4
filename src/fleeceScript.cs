/*
 * Gives the player the fleece on touch: it plays its sound, sets GLvars.fleeceGot, which makes
 * charScript show the fleece readout, and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class fleeceScript : MonoBehaviour
 {
	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
	}

	public virtual void  OnCollisionEnter( Collision  col )
	{
		if(col.gameObject.CompareTag("player"))
		{
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/fleeceSound"), transform.position, GLvars.fleeceVol);
			GLvars.fleeceGot = true;
			Destroy(this.gameObject);
		}
	}

	public virtual void  Main()
	{
	}
}
