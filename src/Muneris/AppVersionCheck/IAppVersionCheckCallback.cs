/*
 * One callback, OnNewVersionAvailable, taking a NewAppVersion; the attribute names its Android and
 * iOS proxy classes and its Unity handler class.
 */
using Muneris;

namespace Muneris.AppVersionCheck
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.appversioncheck.AppVersionCheckCallbackProxy", IosProxyClass = "MunerisUnityAppVersionCallbackProxy", UnityHandlerClass = "Muneris.AppVersionCheck.AppVersionCheckUnityMessageHandler")]
	public interface IAppVersionCheckCallback : IMunerisCallback
	{
		void OnNewVersionAvailable(NewAppVersion newAppVersion);
	}
}
