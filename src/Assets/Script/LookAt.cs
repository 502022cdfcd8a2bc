using UnityEngine;

public class LookAt : MonoBehaviour {

	public Transform target;
	
	Vector3 distance;
	
	
	// Use this for initialization
	void Start () {
		distance = new Vector3(0,0,-10);

	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation = Quaternion.Euler (Vector3.zero);
		transform.LookAt (target);
		// The camera stays 10 units back along z from the target and follows it with no smoothing.
		transform.position = target.position + distance;
	
	}
}
