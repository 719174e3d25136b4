/*
 * Facebook login and logout callbacks, each taking only a FacebookSessionException; they use the
 * same Unity handler as the other Facebook callbacks.
 */
using Muneris;

namespace Muneris.Facebook
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookSessionCallbackProxy", IosProxyClass = "MunerisUnityFacebookSessionCallbackProxy", UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler")]
	public interface IFacebookSessionCallback : IMunerisCallback
	{
		void OnFacebookLogin(FacebookSessionException exception);

		void OnFacebookLogout(FacebookSessionException exception);
	}
}
