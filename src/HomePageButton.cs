/*
 * Home-screen buttons that store a play mode under the PlayMode preference, which the game scene
 * reads, and then load the Play scene. ShowMode hides this button and reveals the time and step
 * mode buttons. StartGameTimeMode writes Mode1 and StartGameStepMode writes Mode2.
 */
using UnityEngine;

public class HomePageButton : MonoBehaviour {

	public Transform[] modeButtons;
	public static bool selected;
	public GameObject PlayButton;
	public GameObject timeModeButton;
	public GameObject stepModeButton;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SelectMode(){
		foreach (Transform item in modeButtons) {
			if(item != transform){
				item.GetComponentInChildren<UISprite>().color = Color.white;
				item.GetComponentInChildren<UILabel>().color = Color.white;}
			else{
				// Highlights the clicked button's sprite and label in orange (255, 140, 0) and
				// resets every other button in modeButtons to white.
				GetComponentInChildren<UISprite>().color = new Color (1f, 140f/255, 0f, 1f);
				GetComponentInChildren<UILabel>().color = new Color (1f, 140f/255, 0f, 1f);
			}
		}
		selected = true;
		PlayerPrefs.SetString ("PlayMode", name);
		PlayerPrefs.SetString ("PlayMode", "Mode1");
	}

	public void StartGameTimeMode (){
		Debug.Log("startgame");
		PlayerPrefs.SetString ("PlayMode", "Mode1");
		selected = true;
		if (selected) {
			Application.LoadLevel("Play");
		}
	}

	public void StartGameStepMode()
	{
		Debug.Log ("startgame");
		PlayerPrefs.SetString ("PlayMode", "Mode2");
		selected = true;
		if (selected){
			Application.LoadLevel("Play");
		}
	}
		
	public void ShowMode(){
		Debug.Log ("showmode");
		gameObject.SetActive (false);
		timeModeButton.SetActive (true);
		stepModeButton.SetActive (true);
	}
	}
