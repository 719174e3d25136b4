/*
 * One Facebook API response callback that passes the graph object and a cargo Hashtable, together
 * with a FacebookApiException.
 */
using System.Collections;
using Muneris;

namespace Muneris.Facebook
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookApiCallbackProxy", IosProxyClass = "MunerisUnityFacebookApiCallbackProxy", UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler")]
	public interface IFacebookApiCallback : IMunerisCallback
	{
		void OnFacebookApiRespond(Hashtable graphObject, Hashtable cargo, FacebookApiException exception);
	}
}
