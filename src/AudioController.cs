/*
 * Plays named sound effects through one shared AudioSource, loading each clip from Resources
 * "Audio/" on first request and caching it by name. Calls before Awake are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioController : MonoBehaviour {
	private static AudioSource audioSource;
	private static Dictionary<string, AudioClip> audioDict;
	
	private void Awake () {
		audioSource = audio;
		audioDict = new Dictionary<string, AudioClip>();
		DontDestroyOnLoad(this.gameObject);
	}
	
	public static void PlayOnce(string clipName){
		if (audioDict == null)
			return;
		// A missing clip is cached as null, so later calls skip reloading and log again.
		if (!audioDict.ContainsKey(clipName))
			audioDict.Add(clipName, Resources.Load<AudioClip>("Audio/" + clipName));
		if (audioDict[clipName]!=null)
			audioSource.PlayOneShot(audioDict[clipName]);
		else
			Debug.LogError("Cant find audio "+clipName);
	}
}
