/*
 * Receives one PushMessage; it shares PushNotificationUnityMessageHandler with the push
 * registration callbacks but has its own platform proxies.
 */
using Muneris;

namespace Muneris.PushNotification
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.pushnotification.PushMessageCallbackProxy", IosProxyClass = "MunerisUnityPushMessageCallbackProxy", UnityHandlerClass = "Muneris.PushNotification.PushNotificationUnityMessageHandler")]
	public interface IPushMessageCallback : IMunerisCallback
	{
		void OnPushMessageReceive(PushMessage pushMessage);
	}
}
