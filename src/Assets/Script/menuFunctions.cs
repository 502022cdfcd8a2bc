using UnityEngine;

public class menuFunctions : MonoBehaviour {

	// Use this for initialization

	public int level;

	
	void Start () {
		// The scene index is read once, so restart reloads this scene and loadNext opens the
		// following build index.
		level = Application.loadedLevel;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void reStartFunction() {
		
		Application.LoadLevel (level);
		
	}

	public void quitFunction() {
		Application.LoadLevel (0);
		
	}
	
	public void quitGame() {
		
		Application.Quit ();
		
	}
	
	public void loadNext() {
		Application.LoadLevel (level + 1);
	}

}
