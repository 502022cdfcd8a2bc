/*
 * Gives an enemy 100 health and takes 50 per bullet trigger. The third hit, made once health is
 * already zero, spawns blood for 3 seconds and destroys the enemy.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour {

	public GameObject bloodParticle;

	public int enemyHealthPoint;

	// Use this for initialization
	void Start () {
		enemyHealthPoint = 100 ;
	}

	void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag == "Bullet"){
			if(enemyHealthPoint >0){

				print("hit BY "+col.gameObject.name);
				enemyHealthPoint -= 50;

			}else{
				GameObject blood = Instantiate (bloodParticle, gameObject.transform.position, transform.rotation) as GameObject;
				Destroy(blood,3f);
				print("enemy destroyed");

				Destroy(gameObject);
			}
		}		
		
	}

	void Update () {
	
	}
}
