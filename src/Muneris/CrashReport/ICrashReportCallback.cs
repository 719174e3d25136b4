/*
 * One parameterless callback, OnPreviousSessionCrash, bound through the attribute to its Android,
 * iOS and Unity handler classes.
 */
using Muneris;

namespace Muneris.CrashReport
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.crashreport.CrashReportCallbackProxy", IosProxyClass = "MunerisUnityCrashReportCallbackProxy", UnityHandlerClass = "Muneris.CrashReport.CrashReportUnityMessageHandler")]
	public interface ICrashReportCallback : IMunerisCallback
	{
		void OnPreviousSessionCrash();
	}
}
