using UnityEngine;

public class Home : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// NGUI click handler that goes back to the home scene.
	/// </summary>
	void OnClick(){
		Application.LoadLevel ("HomePage");
	}
}
