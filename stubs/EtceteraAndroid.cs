// Stand-in for the Prime31 Etcetera Android plugin (not rebuilt): a toast is written to the log.
using UnityEngine;

public class EtceteraAndroid {
	public static void showToast (string text, bool useShortDuration) {
		Debug.Log ("toast: " + text);
	}
}
