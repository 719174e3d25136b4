/*
 * Google+ login and logout callbacks, each taking only a GooglePlusSessionException; they share
 * GooglePlusUnityMessageHandler with the +1 button callback.
 */
using Muneris;

namespace Muneris.GooglePlus
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.googleplus.GooglePlusSessionCallbackProxy", IosProxyClass = "MunerisUnityGooglePlusSessionCallbackProxy", UnityHandlerClass = "Muneris.GooglePlus.GooglePlusUnityMessageHandler")]
	public interface IGooglePlusSessionCallback : IMunerisCallback
	{
		void OnGooglePlusLogin(GooglePlusSessionException exception);

		void OnGooglePlusLogout(GooglePlusSessionException exception);
	}
}
