/*
 * One Facebook dialog callback that passes the response and cargo Hashtables and a
 * FacebookDialogException; its Unity handler class is shared with the other Facebook callbacks.
 */
using System.Collections;
using Muneris;

namespace Muneris.Facebook
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookDialogCallbackProxy", IosProxyClass = "MunerisUnityFacebookDialogCallbackProxy", UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler")]
	public interface IFacebookDialogCallback : IMunerisCallback
	{
		void OnFacebookDialogRespond(Hashtable response, Hashtable cargo, FacebookDialogException exception);
	}
}
