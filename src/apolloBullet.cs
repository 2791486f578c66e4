/*
 * Moves a projectile horizontally by 0.05 units per frame in a direction fixed at spawn, and on
 * hitting the player plays a hurt sound, takes 15 health and spawns the blinder prefab. The
 * shooter sets the static right flag before instantiating, and Start copies it into realRight so
 * later changes do not steer bullets already in flight. The bullet has no range limit of its own
 * and is removed only through a player collision or a trigger.
 */
using UnityEngine;

public class apolloBullet : MonoBehaviour {

    public float origPos;
    /// <summary>
    /// Shared by every instance and only read in Start.
    /// </summary>
    static public bool right = false;
    public bool realRight;
    /// <summary>
    /// Prefab spawned where the player is hit; blinderScript destroys its instance 3 seconds after
    /// it starts.
    /// </summary>
    public GameObject blinder;

    // Use this for initialization
    void Start()
    {
        realRight = right;
        origPos = this.transform.position.x;
        
        if (realRight)
        {
            Quaternion rot = this.transform.rotation;
            // Writes 180 into the y component of the rotation quaternion when the bullet travels
            // right.
            rot.y = 180;
            this.transform.rotation = rot;
        }
    }

    // Update is called once per frame
    void Update()
	{
        if (realRight == false)
        {
            Vector3 pos = this.transform.position;
            pos.x = this.transform.position.x - .05f;
            this.transform.position = pos;
        }
	    else
        {
            Vector3 pos = this.transform.position;
            pos.x = this.transform.position.x + .05f;
            this.transform.position = pos;
        }

	}

    
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.CompareTag ("player"))
		{

            // The sound depends on the gender string; any other value plays nothing, but the
            // damage still applies.
            if (GLvars.characterGender == "female")
            {
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/femaleOuch") as AudioClip, this.transform.position, GLvars.ouchVol);
            }
            else if (GLvars.characterGender == "male")
            {
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/maleOuch") as AudioClip, this.transform.position, GLvars.ouchVol);
            }

            GLvars.charHealth = GLvars.charHealth - 15;
            Instantiate (blinder, this.transform.position, Quaternion.identity);
			Destroy(this.gameObject);	
		}

	}

    void OnTriggerEnter(Collider col)
    {  
       // Any trigger volume removes the bullet, whatever its tag.
       Destroy(this.gameObject);        
    }
}
