/*
 * Relays a settings-screen button press to the shared MunerisController: OnClick calls clickedBtn,
 * which sends the report chosen by gameSettingBtnType.
 */
using UnityEngine;
using Muneris;
using Muneris.VirtualStore;
using Muneris.Takeover;

using MunerisAppEvent = Muneris.AppEvent.AppEvents;

public class MunerisButton : MonoBehaviour {
 	
	public enum GameSettingBtnType {Support, PrivacyPolicy, MoreApps}
	public GameSettingBtnType gameSettingBtnType;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		clickedBtn();
	}

	void clickedBtn(){
		// Needs MunerisController._instance set by its Awake beforehand; a value outside the three
		// cases does nothing.
		switch(gameSettingBtnType){
		case GameSettingBtnType.PrivacyPolicy:
			Debug.Log("PrivacyPolicy");
			MunerisController._instance.ShowPrivacyPolicy();
			break;
		case GameSettingBtnType.Support:
			Debug.Log("Support");
			MunerisController._instance.Support();
			break;
		case GameSettingBtnType.MoreApps:
			Debug.Log("MoreApps");
			MunerisController._instance.MoreApps();
			break;
		}
	}

}
