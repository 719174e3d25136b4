/*
 * Parameterless access-denied callback, handled on the Unity side by the same
 * AppUnityMessageHandler as the launch and opt-out callbacks.
 */
using Muneris;

namespace Muneris
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.core.app.UnauthorizedAccessCallbackProxy", IosProxyClass = "MunerisUnityUnauthorizedAccessCallbackProxy", UnityHandlerClass = "Muneris.AppUnityMessageHandler")]
	public interface IUnauthorizedAccessCallback : IMunerisCallback
	{
		void OnAccessDeny();
	}
}
