using UnityEngine;

public class coinRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		rotateCoin ();
	}

	void rotateCoin(){
		// The coin spins 100 degrees per second about z, independent of frame rate.
		transform.Rotate (0,0,Time.deltaTime*100);
	}


}
