/*
 * Sets charScript's static facing flags from the player's x against this object's x; leaving a
 * collision also sets left.
 */
using UnityEngine;

[System.Serializable]
public class isBegin : MonoBehaviour
{
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (GLvars.playerX <= this.transform.position.x)
        {
            charScript.left = false;
            charScript.right = true;
        }
        if (GLvars.playerX > this.transform.position.x)
            charScript.left = true;
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
    }
    
    public virtual void OnCollisionExit(Collision col)
    {
        charScript.left = true;
    }
}
