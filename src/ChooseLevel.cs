/*
 * On click, stores the level chosen by the clicked object's name in PlayerPrefs, then loads the
 * scene for the stored play mode.
 */
using UnityEngine;

public class ChooseLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	private void OnClick(){
		Debug.Log ("sdadasd");
		if (this.name == "Easy") {
			PlayerPrefs.SetString ("Level", "Easy");
		}
		if (this.name == "Medium") {
			PlayerPrefs.SetString ("Level", "Medium");
		}
		if (this.name == "Hard") {
			PlayerPrefs.SetString ("Level", "Hard");
		}
		// Mode 0, also the default, loads Rush, and 1 loads Timed. Any other value, such as 3 or 4
		// from EnterPlayScreen, loads Sum.
		if (PlayerPrefs.GetInt ("PlayMode", 0) == 0) {
			Application.LoadLevel ("Rush");
		} else if (PlayerPrefs.GetInt ("PlayMode", 0) == 1) {
			Application.LoadLevel ("Timed");
		} else {
			Application.LoadLevel ("Sum");
		}
	}
}
