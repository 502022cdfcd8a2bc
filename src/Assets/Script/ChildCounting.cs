using UnityEngine;

public class ChildCounting : MonoBehaviour {

	public int startingEnemies;
	GameObject enemyText;
	UnityEngine.UI.Text enemyLabel;

	// Use this for initialization
	void Start () {
		startingEnemies = transform.childCount;
		enemyText = GameObject.FindGameObjectWithTag ("TextEnemy");
		enemyLabel = enemyText.GetComponent<UnityEngine.UI.Text>();
	}

	// Update is called once per frame
	void Update () {
		// This counts enemies already gone: with 8 children at start and 5 left, the label shows
		// 3.
		int diff = startingEnemies - transform.childCount;
		enemyLabel.text = diff.ToString ();
	}
}
