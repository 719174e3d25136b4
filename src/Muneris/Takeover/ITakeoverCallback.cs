/*
 * Takeover callbacks for request start, loaded, dismiss, fail and request end, each given the
 * TakeoverEvent; only the fail callback also receives a TakeoverException.
 */
using Muneris;

namespace Muneris.Takeover
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.takeover.TakeoverCallbackProxy", IosProxyClass = "MunerisUnityTakeoverCallbackProxy", UnityHandlerClass = "Muneris.Takeover.TakeoverUnityMessageHandler")]
	public interface ITakeoverCallback : IMunerisCallback
	{
		void OnTakeoverRequestStart(TakeoverEvent takeoverEvent);

		void OnTakeoverLoaded(TakeoverEvent takeoverEvent);

		void OnTakeoverDismiss(TakeoverEvent takeoverEvent);

		void OnTakeoverFail(TakeoverEvent takeoverEvent, TakeoverException exception);

		void OnTakeoveRequestEnd(TakeoverEvent takeoverEvent);
	}
}
