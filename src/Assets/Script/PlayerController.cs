/*
 * Moves a rigidbody player. The input stored by run is applied as an impulse every physics step,
 * and jumps are allowed only while isGround is set by collisions with ground or moving platforms.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	
	public float runSpeed ;
	public float jumpHeight ;	
	public bool isGround ;
	public float HInput;

	// Use this for initialization
	void Start () {
		
		isGround = true;
		HInput = 0;
		// Changes global gravity for every rigidbody in the scene.
		Physics.gravity = new Vector3(0f,-22f,0f);
		
	}
	
	public void run(float hInput){
		HInput = hInput;
	}

	void FixedUpdate () {
		// The impulse repeats every FixedUpdate until run is called with 0, so speed builds up
		// while input is held.
		move (HInput);
	}

	void Update () {
		if(isGround && Input.GetKeyDown(KeyCode.UpArrow)){
			jump();
		}
	}
	
	public void jump(){
		if(isGround){
			print("jump");
			isGround = false;
			
			gameObject.rigidbody.AddForce((gameObject.transform.up)*jumpHeight,ForceMode.Impulse);
			
		}
	}
	
	public void move(float hInput){
		gameObject.rigidbody.AddForce(Vector3.right*runSpeed*hInput,ForceMode.Impulse);
	}
	
	void OnCollisionExit(Collision colInfo){
		if(colInfo.gameObject.tag == "Moving" || colInfo.gameObject.tag == "Ground"){
			isGround = false;
			gameObject.transform.parent = null;
		}
	}
	
	void OnCollisionStay(Collision colInfo){
		if(colInfo.gameObject.tag == "Moving"){
			isGround = true;
			// Parenting makes the platform carry the player, and OnCollisionExit clears it.
			gameObject.transform.parent = colInfo.transform;
		}
		
	}
	
	void OnCollisionEnter (Collision col ){
		if(col.gameObject.tag == "Jump"){
			gameObject.rigidbody.AddForce((gameObject.transform.up)*jumpHeight*3f,ForceMode.Impulse);
			
		}
		
		if(col.gameObject.tag == "Ground"){
			isGround = true;
			
		}
	}
	
}
