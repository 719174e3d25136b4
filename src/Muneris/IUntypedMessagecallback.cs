/*
 * Receives one untyped Message; its platform proxies differ from those of the text message
 * callback, but its Unity handler is the same.
 */
using Muneris;

namespace Muneris
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.core.message.UntypedMessageCallbackProxy", IosProxyClass = "MunerisUnityUntypedMessageCallbackProxy", UnityHandlerClass = "Muneris.MessageUnityMessageHandler")]
	public interface IUntypedMessagecallback : IMunerisCallback
	{
		void OnUntypedMessageReceive(Message message);
	}
}
