/*
 * Tracks the player's lives and gold and writes both to tagged UI text every frame. Enemy,
 * boss-bullet and Dead triggers cost a life and send the player back to its start position, and
 * gold pickups add coins.
 */
using UnityEngine;

public class Health : MonoBehaviour {

	public int goldCollection;
	public int playerLife;
	Vector3 orgPos;

	GameObject lifeText;
	UnityEngine.UI.Text lifeLabel;

	GameObject coinText;
	UnityEngine.UI.Text coinLabel;

	int level;

	public AudioSource coinSound;

	
	// Use this for initialization
	void Start () {
		
		goldCollection = 0;
		playerLife = 5;
		// Start position, reused as the respawn point after every lost life.
		orgPos = transform.position;

		lifeText = GameObject.FindGameObjectWithTag ("TextLife");
		lifeLabel = lifeText.GetComponent<UnityEngine.UI.Text>();

		coinText = GameObject.FindGameObjectWithTag ("TextCoin");
		coinLabel = coinText.GetComponent<UnityEngine.UI.Text>();

		level = Application.loadedLevel;


	}
	
	// Update is called once per frame
	void Update () {
		lifeLabel.text = playerLife.ToString ();
		coinLabel.text = goldCollection.ToString ();
	}

	void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "Dead"){
			// A hit with one life left loads scene 0 instead of subtracting, so the shown count
			// never drops below 1.
			if(playerLife > 1){
				playerLife--;
				
				print("hit "+col.gameObject.name);
				gameObject.transform.position = orgPos;
				gameObject.rigidbody.velocity = Vector3.zero;
				
			}else{
				print("GameOver");
				Application.LoadLevel(0);
				
			}
		}

		if(col.gameObject.tag == "Enemy" || col.gameObject.tag == "BossBullet"){
			if(playerLife > 1){
				playerLife--;

				print("hit "+col.gameObject.name);
				gameObject.transform.position = orgPos;
				gameObject.rigidbody.velocity = Vector3.zero;
				
			}else{
				print("GameOver");
				Application.LoadLevel(0);

			}
		}

		if(col.gameObject.tag == "Gold"){
			// At 50 coins, the next pickup gives a life and sets coins to 0, without the coin
			// sound. The pickup is destroyed either way.
			if(goldCollection < 50){
				goldCollection ++;
				print("get 1 gold ");
				coinSound.Play();
			}else{
				playerLife ++;
				goldCollection = 0;
				print("get 1 life ");
			}
			
			Destroy(col.gameObject);
		}


		
	}
}
