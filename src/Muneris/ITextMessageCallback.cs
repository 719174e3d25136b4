/*
 * Receives one TextMessage, and shares MessageUnityMessageHandler with the untyped message
 * callback, while keeping its own platform proxies.
 */
using Muneris;

namespace Muneris
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.core.message.TextMessageCallbackProxy", IosProxyClass = "MunerisUnityTextMessageCallbackProxy", UnityHandlerClass = "Muneris.MessageUnityMessageHandler")]
	public interface ITextMessageCallback : IMunerisCallback
	{
		void OnTextMessageReceive(TextMessage textMessage);
	}
}
