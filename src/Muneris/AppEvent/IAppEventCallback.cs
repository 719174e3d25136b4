/*
 * One callback for a named app event, whose arguments arrive as an untyped Hashtable; the
 * attribute names its platform proxy and Unity handler classes.
 */
using System.Collections;
using Muneris;

namespace Muneris.AppEvent
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.appevent.AppEventCallbackProxy", IosProxyClass = "MunerisUnityAppEventCallbackProxy", UnityHandlerClass = "Muneris.AppEvent.AppEventUnityMessageHandler")]
	public interface IAppEventCallback : IMunerisCallback
	{
		void OnEvent(string eventName, Hashtable args);
	}
}
