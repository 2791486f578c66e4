/*
 * Enemy projectile like apolloBullet but without the rotation or blinder: it moves 0.05 units per
 * frame along a direction copied from the static right flag in Start. On hitting the player it
 * plays a hurt sound, takes 15 health and sets GLvars.confused. Any other collision leaves it in
 * flight, and any trigger removes it.
 */
using UnityEngine;

public class calypsoBullet : MonoBehaviour {
   
    public float origPos;
    static public bool right = false;
    public bool realRight;

    // Use this for initialization
    void Start()
    {
        // Copying here fixes the direction for this bullet's whole lifetime.
        realRight = right;
        origPos = this.transform.position.x;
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
            if (GLvars.characterGender == "female")
            {
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/femaleOuch") as AudioClip, this.transform.position, GLvars.ouchVol);
            }
            else if (GLvars.characterGender == "male")
            {
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/maleOuch") as AudioClip, this.transform.position, GLvars.ouchVol);
            }

            GLvars.charHealth = GLvars.charHealth -15;
			// Only sets the flag; this class never clears it.
			GLvars.confused = true;
			Destroy(this.gameObject);	
		}

	}

    void OnTriggerEnter(Collider col)
    {
        Destroy(this.gameObject);
    }
}
