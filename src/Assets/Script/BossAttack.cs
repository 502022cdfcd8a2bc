/*
 * Fires bullets straight down from the boss on a countdown, but only while the EnemySpawn on the
 * ESpawnPoint object is not waiting. Update reads that flag and ticks the countdown, and
 * FixedUpdate fires once the countdown reaches zero.
 */
using UnityEngine;

public class BossAttack : MonoBehaviour {

	public float bulletDestroyTimer;

	public float bulletTimeToSpawn;
	public float bulletTimeToRespawn;

	public GameObject bullet;

	public bool wait;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GameObject spawnPoint = GameObject.FindGameObjectWithTag ("ESpawnPoint");
		EnemySpawn countScript = spawnPoint.GetComponent<EnemySpawn> ();
		wait = countScript.isWaiting;

		bulletTimer ();
	}

	void FixedUpdate(){
		if (!wait) {
			spawnBullet();
		}
	}

	void bulletTimer(){
		if (bulletTimeToSpawn > 0) {
			
			bulletTimeToSpawn -= Time.deltaTime;
		}
	}

	void spawnBullet(){
		if (bulletTimeToSpawn <= 0) {
			
			
			GameObject bul = Instantiate (bullet, gameObject.transform.position, transform.rotation) as GameObject;
			bul.rigidbody.AddForce (Vector3.down*10f, ForceMode.Impulse);
			Destroy (bul,bulletDestroyTimer);	
			// Resetting after each shot sets the fire rate: with a respawn value of 2, one bullet
			// leaves every 2 seconds.
			bulletTimeToSpawn = bulletTimeToRespawn;
			
			
		}
	} 




}
