/*
 * Banner ad callbacks for init, load, dismiss and fail. Every method receives the BannerAdEvent,
 * load also receives the BannerAdResponse, and fail also receives the BannerAdException.
 */
using Muneris;

namespace Muneris.BannerAd
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.bannerad.BannerAdCallbackProxy", IosProxyClass = "MunerisUnityBannerAdCallbackProxy", UnityHandlerClass = "Muneris.BannerAd.BannerAdUnityMessageHandler")]
	public interface IBannerAdCallback : IMunerisCallback
	{
		void OnBannerAdInit(BannerAdEvent bannerAdEvent);

		void OnBannerAdLoad(BannerAdEvent bannerAdEvent, BannerAdResponse bannerAdResponse);

		void OnBannerAdDismiss(BannerAdEvent bannerAdEvent);

		void OnBannerAdFail(BannerAdEvent bannerAdEvent, BannerAdException e);
	}
}
