/*
 * Takes 10 boss health per bullet trigger, starting from 1000. On a hit at zero it stops the
 * music, spawns the killed object, opens the Ending animator and plays the win sound.
 */
using UnityEngine;

public class BossHealth : MonoBehaviour {

	// Use this for initialization
	public int bossHealthPoint;
	public AudioSource winSound;
	public AudioSource BGM;

	public GameObject killed;
	public Animator Ending;



	
	void Start () {

		Ending.SetBool ("open",false);
		
		bossHealthPoint = 1000;
	}

	void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag == "Bullet"){
			// Reaching 0 does not kill: 100 hits bring 1000 to 0, and the 101st runs the death
			// branch.
			if(bossHealthPoint >0){
				
				print("hit BY "+col.gameObject.name);
				bossHealthPoint -= 10;
			}else{
				BGM.Stop ();
				Instantiate (killed, gameObject.transform.position, transform.rotation);
				Ending.SetBool ("open",true);
				winSound.Play ();
				print("enemy destroyed");
				
				Destroy(gameObject);
			}
		}		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
