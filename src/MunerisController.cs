/*
 * Keeps one persistent instance that reports app events and reacts to store and takeover
 * callbacks. Awake registers it with Muneris, and Start reports the launch and subscribes to PPA
 * completions, which are forwarded as event reports. Product messages and takeover events named
 * continuewithvideo set ten remaining moves on the assigned GameController.
 */
using UnityEngine;
using Muneris;
using Muneris.VirtualStore;
using Muneris.Takeover;

using MunerisAppEvent = Muneris.AppEvent.AppEvents;

public class MunerisController : MonoBehaviour, IMunerisCallback,ITakeoverCallback, IProductMessageCallback {
	public static MunerisController _instance;
	bool isInit = true;

	public GameController controller;
	void Awake () {
		// A second copy destroys itself, so only the first instance stays registered and reachable
		// through _instance.
		if (_instance != null) {Destroy (gameObject); return;}
		_instance = this;
		DontDestroyOnLoad (gameObject);
		Muneris.Muneris.AddCallback (this, new string[0]);
	}

	// Use this for initialization
	void Start () {
		// isInit starts true and is flipped after the report, so gamelaunch is sent once per
		// instance.
		if(isInit){
			GameLaunch();
			isInit = !isInit;
		}
		PPAController.OnPPACompleted +=onPPACompleted;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//IAP Callback: >>>
	public void OnProductMessageReceive (ProductMessage productMessage)
	{
		Debug.Log ("OnProductMessageReceive");
		foreach (ProductPackageBundle bundle in productMessage.ProductPackageBundles) {
			// Only the first matching bundle applies, and moves are set to 10 rather than added.
			if(bundle.Product.ProductId == "continue_enabled"){
				controller.moveRemain =10;
				controller.NoMoveLeft.SetActive(false);
				break;
			}
		}
	}
	//IAP Callback: <<<

	#region Takeover related

	public void OnTakeoverRequestStart (TakeoverEvent takeoverEvent)
	{
	}

	public void OnTakeoverLoaded (TakeoverEvent takeoverEvent)
	{
		Debug.Log ("OnTakeoverLoaded");
		if(takeoverEvent.Event == "continuewithvideo"){
			controller.moveRemain =10;
			controller.NoMoveLeft.SetActive(false);
		}
	}
	#endregion

	#region Ad-spaces APIs
	void onPPACompleted(string number)
	{
		MunerisAppEvent.Report(number);
	}
	public void addListeners()
	{
		Debug.Log ("Add Listeners");
		// Removing first keeps a repeated call from subscribing twice.
		PPAController.OnPPACompleted -=onPPACompleted;
		PPAController.OnPPACompleted +=onPPACompleted;
	}
	
	public void removeListeners()
	{
		Debug.Log ("Remove Listeners");
		PPAController.OnPPACompleted -=onPPACompleted;
	}
	public void OnTakeoverDismiss (TakeoverEvent takeoverEvent)
	{
		
	}
	public void OnTakeoverFail (TakeoverEvent takeoverEvent, TakeoverException exception)
	{
		
	}
	public void OnTakeoveRequestEnd (TakeoverEvent takeoverEvent)
	{
		Debug.Log ("OnTakeoverRequestEnd");
		// Unlike OnTakeoverLoaded, this leaves NoMoveLeft as it is.
		if(takeoverEvent.Event == "continuewithvideo"){
				controller.moveRemain =10;
		}
	}
	#endregion



	#region ==  Report ==
	public void ShowPrivacyPolicy(){
		Muneris.AppEvent.AppEvents.Report("privacypolicy");
	}
	
	public void MoreApps(){
		Muneris.AppEvent.AppEvents.Report("moreapps");
	}
	
	public void Support(){
		Muneris.AppEvent.AppEvents.Report("customersupport");
	}
	#endregion

	#region == Muneris Game AppEvent =====
	public void GameLaunch(){
		Muneris.AppEvent.AppEvents.Report("gamelaunch");
	}
	public void FeaturedAds(){
		Muneris.AppEvent.AppEvents.Report("featured");
	}
	/// <summary>
	/// Uses the same event name the takeover callbacks check for.
	/// </summary>
	public void ContinueByAd(){
		Muneris.AppEvent.AppEvents.Report("continuewithvideo");
	}
	#endregion
}
