/*
 * Toggles the menu animator's IsOpen flag and hides the player while the menu is open.
 * dragMenuDown flips the state, and dragMenuUp only closes.
 */
using UnityEngine;

public class MenuAnimation : MonoBehaviour {

	public GameObject player;

	public Animator menuAnimation;
	

	// Use this for initialization
	void Start () {

		menuAnimation.SetBool ("IsOpen", false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void dragMenuDown() {
		
		if (!menuAnimation.GetBool ("IsOpen")) {
			menuAnimation.SetBool ("IsOpen", true);
			player.SetActive(false);
		} else {
			menuAnimation.SetBool ("IsOpen", false);
			player.SetActive(true);
		}
	}
	
	/// <summary>
	/// Does nothing when the menu is already closed.
	/// </summary>
	public void dragMenuUp() {
		if (menuAnimation.GetBool ("IsOpen")) {
			menuAnimation.SetBool ("IsOpen", false);
			player.SetActive(true);
			
		}
	}




}
