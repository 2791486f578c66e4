/*
 * Marks the hook as caught when it touches an obstacle during an attack; charScript then turns the
 * catch into a jump toward the hook.
 */
using UnityEngine;

[System.Serializable]
public class hookScript : MonoBehaviour
 {
	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
	}

	public virtual void  OnCollisionEnter( Collision  col )
	{
		if(col.gameObject.CompareTag("obstacle") && charScript.attack)
		{
			GLvars.hookLanded = true;
			AudioSource.PlayClipAtPoint((AudioClip) Resources.Load("Sounds/hookSound"), transform.position, GLvars.hookVol);
		}
	}

	public virtual void  Main()
	{
	}
}
