/*
 * Push registration callbacks, each receiving the registration id string. Google register and
 * unregister take a GooglePushRegistrationException, while Apple register takes an
 * ApplePushRegistrationException, and there is no Apple unregister callback.
 */
using Muneris;

namespace Muneris.PushNotification
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.pushnotification.GooglePushNotificationCallbackProxy", IosProxyClass = "MunerisUnityPushNotificationCallbackProxy", UnityHandlerClass = "Muneris.PushNotification.PushNotificationUnityMessageHandler")]
	public interface IPushNotificationCallback : IMunerisCallback
	{
		void OnGooglePushRegister(string registrationId, GooglePushRegistrationException e);

		void OnGooglePushUnregister(string registrationId, GooglePushRegistrationException e);

		void OnApplePushRegister(string registrationId, ApplePushRegistrationException e);
	}
}
