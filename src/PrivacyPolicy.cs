using UnityEngine;

public class PrivacyPolicy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnClick()
	{
		// Throws a NullReferenceException if the shared controller instance is unset at click
		// time.
		MunerisController._instance.ShowPrivacyPolicy ();
	
	}
}
