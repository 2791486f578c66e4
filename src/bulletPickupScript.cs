/*
 * Pickup that, on contact with the player, plays a sound, lowers charScript.bulletCount by 2 and
 * removes itself.
 */
using UnityEngine;

public class bulletPickupScript : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

	void OnCollisionEnter(Collision col)
	{
        // The count check means the subtraction never takes bulletCount below zero; with fewer
        // than 2 the pickup stays in place.
        if (col.gameObject.CompareTag("player") && charScript.bulletCount >= 2)
        {
            AudioSource.PlayClipAtPoint(Resources.Load("Sounds/bulletUpSound") as AudioClip, this.transform.position, GLvars.bulletUpVol);
            charScript.bulletCount = charScript.bulletCount - 2;
            Destroy(this.gameObject);
        }
	}
}
