using UnityEngine;
using System;

/// <summary>
/// Passes each completed game on, with the completed-games count as text, while it exists.
/// </summary>
public class PPAController : MonoBehaviour {
	public static event Action<string> OnPPACompleted;

	void Start () {
		GameController.OnGamePlayCompleted += onGamePlayCompleted;
	}

	void OnDestroy () {
		GameController.OnGamePlayCompleted -= onGamePlayCompleted;
	}

	void onGamePlayCompleted (int count) {
		if (OnPPACompleted != null)
			OnPPACompleted (count.ToString ());
	}
}
