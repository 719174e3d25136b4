/*
 * Callbacks for a Google+ button: load receives the PlusOneButton and click takes no arguments.
 * Its Unity handler is shared with the Google+ session callback.
 */
using Muneris;

namespace Muneris.GooglePlus
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.googleplus.GooglePlusOneButtonCallbackProxy", IosProxyClass = "", UnityHandlerClass = "Muneris.GooglePlus.GooglePlusUnityMessageHandler")]
	public interface IGooglePlusOneButtonCallback : IMunerisCallback
	{
		void OnGooglePlusOneButtonLoad(PlusOneButton plusOneButton);

		void OnGooglePlusOneButtonClick();
	}
}
