/*
 * Spawns bullets at the player's position and pushes them with impulses. Keys F, D and R fire
 * right, left and up with no sound, while shootLeft and shootRight fire sideways and play the
 * shoot sound.
 */
using UnityEngine;

public class Shooting : MonoBehaviour {
	
	public float lifetime ;
	
	public GameObject bulletPrefeb;
	
	public AudioSource shootSound;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Input.GetKeyDown(KeyCode.F)){
			
			GameObject bullet = Instantiate(bulletPrefeb,gameObject.transform.position,transform.rotation) as GameObject;
			// 20 units sideways, plus a small push along negative z.
			bullet.rigidbody.AddForce(20,0,-1,ForceMode.Impulse);
			
			// The bullet is removed lifetime seconds after spawning, whether or not it hit
			// anything.
			Destroy(bullet,lifetime);
		}
		
		if(Input.GetKeyDown(KeyCode.R)){
			GameObject bullet = Instantiate(bulletPrefeb,gameObject.transform.position,transform.rotation) as GameObject;
			// The upward shot uses a z push of -2, twice that of the sideways shots.
			bullet.rigidbody.AddForce(0,20,-2,ForceMode.Impulse);
			
			Destroy(bullet,lifetime);
		}
		
		if(Input.GetKeyDown(KeyCode.D)){
			
			GameObject bullet = Instantiate(bulletPrefeb,gameObject.transform.position,transform.rotation) as GameObject;
			bullet.rigidbody.AddForce(-20,0,-1,ForceMode.Impulse);
			
			Destroy(bullet,lifetime);
		}
	}
	
	
	
	public void shootLeft(){
		GameObject bullet = Instantiate(bulletPrefeb,transform.position,transform.rotation) as GameObject;
		shootSound.Play();
		bullet.rigidbody.AddForce(-20,0,-1,ForceMode.Impulse);
		Destroy(bullet,lifetime);
	}
	
	public void shootRight(){
		shootSound.Play();
		GameObject bullet = Instantiate(bulletPrefeb,transform.position,transform.rotation) as GameObject;
		bullet.rigidbody.AddForce(20,0,-1,ForceMode.Impulse);
		Destroy(bullet,lifetime);
	}
	
	
}
