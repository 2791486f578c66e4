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

	/// <summary>
	/// Sword damage applies only while charScript.attack is set. Each tag maps to a different enemy
	/// script, so the tag and the component on the prefab have to match.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("monster") && charScript.attack)
		{
			// testMonsterScript.health is static, so this hit damages every test monster at once.
			testMonsterScript.health = (int)(testMonsterScript.health - GLvars.swordDamage); 
		}
	

		if(col.gameObject.CompareTag("monster1") && charScript.attack)
		{
			monsterReal realTester = (monsterReal)col.gameObject.GetComponent(typeof(monsterReal));
			realTester.health = (int)(realTester.health - GLvars.swordDamage);
		
			// Pushes the enemy away from the sword by GLvars.react.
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
			monsterReal1 level2Tester = (monsterReal1)col.gameObject.GetComponent(typeof(monsterReal1));
			level2Tester.health = (int)(level2Tester.health - GLvars.swordDamage);
		}

		if(col.gameObject.CompareTag("monster2") && charScript.attack)
		{
			monsterReal2 realTester = (monsterReal2)col.gameObject.GetComponent(typeof(monsterReal2));
			realTester.health = realTester.health - GLvars.swordDamage;
			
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
