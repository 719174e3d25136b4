/*
 * Sina Weibo login and logout callbacks, each taking only a SinaWeiboSessionException, tied
 * through the attribute to Android, iOS and Unity handler classes.
 */
using Muneris;

namespace Muneris.SinaWeibo
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.sinaweibo.SinaWeiboSessionCallbackProxy", IosProxyClass = "MunerisUnitySinaWeiboSessionCallbackProxy", UnityHandlerClass = "Muneris.SinaWeibo.SinaWeiboUnityMessageHandler")]
	public interface ISinaWeiboSessionCallback : IMunerisCallback
	{
		void OnSinaWeiboLogin(SinaWeiboSessionException exception);

		void OnSinaWeiboLogout(SinaWeiboSessionException exception);
	}
}
