using UnityEngine;

public class ChildCounting : MonoBehaviour {

	public int startingEnemies;
	GameObject enemyText;
	UnityEngine.UI.Text t3;

	// Use this for initialization
	void Start () {
		startingEnemies = transform.childCount;
		enemyText = GameObject.FindGameObjectWithTag ("TextEnemy");
		t3 = enemyText.GetComponent<UnityEngine.UI.Text>();
	}

	// Update is called once per frame
	void Update () {
		int diff = startingEnemies - transform.childCount;
		t3.text = diff.ToString ();
	}
}
