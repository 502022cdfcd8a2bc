using UnityEngine;

public class KeyToNextLevel : MonoBehaviour {

	public int i;

	// Use this for initialization
	void Start () {
		i = Application.loadedLevel;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		// This matches by object name, not tag, and loads the scene at the next build index.
		if (col.gameObject.name == "Player") {
			Application.LoadLevel (i+1);

		}
	}
}
