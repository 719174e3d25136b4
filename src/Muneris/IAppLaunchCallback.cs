/*
 * Launch callback that passes the last launch time as a long, the total launch count and a new-day
 * flag.
 */
using Muneris;

namespace Muneris
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.core.app.AppLaunchCallbackProxy", IosProxyClass = "MunerisUnityAppLaunchCallbackProxy", UnityHandlerClass = "Muneris.AppUnityMessageHandler")]
	public interface IAppLaunchCallback : IMunerisCallback
	{
		void OnAppLaunch(long lastLaunchTime, int totalLaunches, bool newDay);
	}
}
