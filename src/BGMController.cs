/*
 * Plays the first BGM clip and keeps it playing across scene loads.
 */
using UnityEngine;

public class BGMController : MonoBehaviour {
	public AudioClip[] BGM;
	
	void Start () {
		audio.clip = BGM[0];
		audio.Play();
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Update () {
	}
}
