/*
 * Applies sword damage while charScript.attack is true. The collided object's tag picks which
 * monster script to reduce. The monster1 and monster2 tags also knock the monster back by
 * GLvars.react, away from the sword's x.
 */
using UnityEngine;

public class swordScript : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("monster") && charScript.attack)
		{
			// This health is static, so every testMonsterScript instance shares it. One hit lowers
			// the value that all of them read.
			testMonsterScript.health = (int)(testMonsterScript.health - GLvars.swordDamage); 
		}
	

		if(col.gameObject.CompareTag("monster1") && charScript.attack)
		{
			monsterReal monScript = (monsterReal)col.gameObject.GetComponent(typeof(monsterReal));
			monScript.health = (int)(monScript.health - GLvars.swordDamage);
		
			// When the sword is at or right of the monster, the monster is pushed left. Only one
			// of the pair fires because the push widens the gap.
			if(transform.position.x >= col.transform.position.x)
			{
				col.transform.position = new
					Vector3(col.transform.position.x- GLvars.react,col.transform.position.y,col.transform.position.z);
			}
			
			if(transform.position.x < col.transform.position.x)
			{
				col.transform.position = new
					Vector3(col.transform.position.x+ GLvars.react,col.transform.position.y,col.transform.position.z);
			}
		}

		if(col.gameObject.CompareTag("monster3") && charScript.attack)
		{
			monsterReal1 mon1Script = (monsterReal1)col.gameObject.GetComponent(typeof(monsterReal1));
			// Monsters tagged monster3 take damage but are not knocked back.
			mon1Script.health = (int)(mon1Script.health - GLvars.swordDamage);
		}

		if(col.gameObject.CompareTag("monster2") && charScript.attack)
		{
			monsterReal2 mon2Script = (monsterReal2)col.gameObject.GetComponent(typeof(monsterReal2));
			// monsterReal2 stores health as a float, so no int cast is applied here.
			mon2Script.health = mon2Script.health - GLvars.swordDamage;
			
			if(transform.position.x >= col.transform.position.x)
			{
				col.transform.position = new
					Vector3(col.transform.position.x- GLvars.react,col.transform.position.y,col.transform.position.z);
			}
			
			if(transform.position.x < col.transform.position.x)
			{
				col.transform.position = new
					Vector3(col.transform.position.x + GLvars.react,col.transform.position.y,col.transform.position.z);
			}
		}
	}
}
