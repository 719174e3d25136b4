/*
 * Quits the app on a second Escape (Android back) press, after the first press shows a toast.
 */
using UnityEngine;

public class HomeScreenController : MonoBehaviour {
	public bool isQuit;
	
	void Start () {
		isQuit = false;
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			if (isQuit){
				Debug.Log("backbutton");
				Application.Quit();
			}else{
				EtceteraAndroid.showToast("Press back again to quit", true);
				// Never cleared, so any later press quits.
				isQuit = true;
			}
		}
	}
}
