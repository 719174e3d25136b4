/*
 * Pause clears GameController's canDrag and countTime and shows pauseBox, while Continue sets both
 * back and hides it, so a change to one must be mirrored in the other. Restart reloads the current
 * level, and Home destroys two audio objects before loading HomePage.
 */
using UnityEngine;



public class InGameButton : MonoBehaviour {
	
	public GameController controller;

	public GameObject pauseBox;

	public GameObject NoMoveLeft;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void Home()
	{
		GameObject audioController = GameObject.Find ("AudioController");
		GameObject bgmController = GameObject.Find("BGMController");
		Destroy(audioController);
		Destroy(bgmController);
		Application.LoadLevel ("HomePage");
		Debug.Log ("--FeaturedAds");
		MunerisController._instance.FeaturedAds ();
	}

	public void Continue()
	{
		controller.countTime = true;
		controller.canDrag = true;
		pauseBox.SetActive (false);
	}

	public void Restart()
	{
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void Pause()
	{
		controller.canDrag = false;
		controller.countTime = false;
		pauseBox.SetActive (true);
	}

	public void GameContinue() {
		// Moves are set to 10 outright, not added to whatever was left.
		controller.moveRemain = 10;
		NoMoveLeft.SetActive (false);
		MunerisController._instance.ContinueByAd ();

	}
}
