using UnityEngine;

public class EnemySpawn : MonoBehaviour {

	public GameObject enemy1; //adds a slot for all gameObjects
	public GameObject coins;

	public float enemyTimeToSpawn; // how often do you want to spawn the object in seconds
	public float enmeyTimeToRespawn;

	public int total;
	public float respawnTimer;

	public bool isWaiting;



	// Use this for initialization
	void Start () {

		total = 0;
		respawnTimer = 10f;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		enemyTimer ();
	
	}

	void FixedUpdate(){
		// Spawning continues while total is 0 to 9, so ten enemies appear. After that comes the
		// wait phase, which shows coins and pauses BossAttack.
		if (total <= 9) {
			spawnEnemy ();
		} else {
			waiting();
		}
	}

	void enemyTimer(){
		if (enemyTimeToSpawn > 0) {
			
			enemyTimeToSpawn -= Time.deltaTime;
		}

	}
		

	public void spawnEnemy(){
		if (enemyTimeToSpawn <= 0) {
			
			coins.SetActive(false);

			Instantiate (enemy1, gameObject.transform.position, transform.rotation);

			total++;

			enemyTimeToSpawn = enmeyTimeToRespawn;

		}
	}

	public void waiting(){
		if (respawnTimer > 0) {
			coins.SetActive(true);
			isWaiting = true;
			respawnTimer -= Time.deltaTime;
		} else {
			// After 10 seconds of waiting, the count resets and an enemy spawns at once if the
			// spawn countdown has already run out.
			coins.SetActive(false);
			isWaiting = false;
			total = 0;
			respawnTimer = 10f;
			spawnEnemy ();
		}
	}
}
