/*
 * Parameterless opt-out callback; its Unity handler, AppUnityMessageHandler, is also named by the
 * app launch and unauthorized-access callbacks.
 */
using Muneris;

namespace Muneris
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.core.optout.OptOutChangeCallbackProxy", IosProxyClass = "MunerisUnityOptOutChangeCallbackProxy", UnityHandlerClass = "Muneris.AppUnityMessageHandler")]
	public interface IOptOutChangeCallback : IMunerisCallback
	{
		void OnOptOutChange();
	}
}
