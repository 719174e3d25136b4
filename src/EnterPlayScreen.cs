/*
 * On click, saves a play mode from 0 to 4, picked by the object's name, for ChooseLevel to read,
 * then shows the cover.
 */
using UnityEngine;

public class EnterPlayScreen : MonoBehaviour {
	public GameObject cover;

	void OnClick(){
		if(this.name == "Rush"){
			PlayerPrefs.SetInt ("PlayMode", 0);
		}else if(this.name == "Timed"){
			PlayerPrefs.SetInt ("PlayMode", 1);
		}else if(this.name == "Sum"){
			PlayerPrefs.SetInt ("PlayMode", 2);
		}else if(this.name == "OddNum"){
			PlayerPrefs.SetInt ("PlayMode", 3);
		}else if(this.name == "XYZNum"){
			PlayerPrefs.SetInt ("PlayMode", 4);
		}
		// The cover is shown even if the name matched nothing, and the saved mode is then left as
		// it was.
		cover.SetActive (true);
	}
	void Update(){
	}
}
