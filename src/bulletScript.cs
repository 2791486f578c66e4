/*
 * Player projectile that travels 0.05 units per frame in a direction fixed at spawn and is
 * destroyed after drifting 5 units from its start or on any collision or trigger. A monster hit
 * lowers the health field of that monster's own script by GLvars.bulletDamage, with the tag
 * deciding which script is read, and monster1 and monster2 are also pushed GLvars.react units away
 * from the bullet. Direction comes from the static right flag, copied in Start.
 */
using UnityEngine;

public class bulletScript : MonoBehaviour {

	/// <summary>
	/// Cleared on a monster hit so the bullet stops moving for any frame left before its removal.
	/// </summary>
	public bool moving;
	public float origPos;
    /// <summary>
    /// Set by the shooter before instantiating and only read in Start.
    /// </summary>
    static public bool right = false;
    public bool realRight;

	// Use this for initialization
	void Start () 
	{

		moving = true;
		origPos = this.transform.position.x;
        realRight = right;
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (moving)
        {
            if (realRight)
            {
                Vector3 pos = this.transform.position;
                pos.x = this.transform.position.x + .05f;
                this.transform.position = pos;
            }
            else
            {
                Vector3 pos = this.transform.position;
                pos.x = this.transform.position.x - .05f;
                this.transform.position = pos;
            }
        }

        // The travel range is 5 units either way from origPos, which at 0.05 per frame is 100
        // frames.
        if ((this.transform.position.x >= origPos + 5) || (this.transform.position.x <= origPos - 5))
        {
            Destroy(this.gameObject);
        }

	}
	void OnCollisionEnter(Collision col)
	{
        //monster1 collisions
		if(col.gameObject.CompareTag("monster1"))
		{
            // A monster1-tagged object is expected to carry a monsterReal component, whose health
            // is read and written.
            monsterReal monScript = (monsterReal)col.gameObject.GetComponent(typeof(monsterReal));
            monScript.health = monScript.health - GLvars.bulletDamage;

            // Knockback goes away from the bullet: a bullet at x 2 hitting a monster at x 3 with
            // react 0.5 moves the monster to 3.5. The second test runs after that move, so exactly
            // one of the two branches applies.
            if (this.transform.position.x < col.transform.position.x)
            {
                Vector3 pos = col.transform.position;
                pos.x = (col.transform.position.x) + GLvars.react;
                col.transform.position = pos;
            }
            if (this.transform.position.x >= col.transform.position.x)
            {
                Vector3 pos = col.transform.position;
                pos.x = (col.transform.position.x) - GLvars.react;
                col.transform.position = pos;
            }
			moving = false;
            Destroy(this.gameObject);
		}

        //monster 3 (blind monster) collsions
        if (col.gameObject.CompareTag("monster3"))
        {
            // monster3 takes damage but gets no knockback.
            monsterReal1 mon1Script = (monsterReal1)col.gameObject.GetComponent(typeof(monsterReal1));
            mon1Script.health = mon1Script.health - GLvars.bulletDamage;
            moving = false;
            Destroy(this.gameObject);
        }

        //monster 2 (Apollo) collisions
        if (col.gameObject.CompareTag("monster2"))
        {
            monsterReal2 mon2Script = (monsterReal2)col.gameObject.GetComponent(typeof(monsterReal2));
            mon2Script.health = mon2Script.health - GLvars.bulletDamage;

            if (this.transform.position.x < col.transform.position.x)
            {
                Vector3 pos = col.transform.position;
                pos.x = (col.transform.position.x) + GLvars.react;
                col.transform.position = pos;
            }
            if (this.transform.position.x >= col.transform.position.x)
            {
                Vector3 pos = col.transform.position;
                pos.x = (col.transform.position.x) - GLvars.react;
                col.transform.position = pos;
            }
            moving = false;
            Destroy(this.gameObject);
        }

        //test monster collisions
        if (col.gameObject.CompareTag("monster"))
        {
            // health is read as a static member, so this hit changes shared state rather than the
            // struck object.
            testMonsterScript.health = testMonsterScript.health - GLvars.bulletDamage;
            moving = false;
            Destroy(this.gameObject);
        }

		// Reached for every collision, tagged or not, so the bullet never survives contact; Unity
		// defers destruction to the end of the frame, so the earlier Destroy calls in the same
		// frame do not conflict.
		Destroy(this.gameObject);
	}

    void OnTriggerEnter(Collider col)
    {  
       Destroy(this.gameObject);        
    }
}
