/*
 * Six banner sizes numbered 0 to 5 in order; the default is Size160x600.
 */
using Muneris;

namespace Muneris.BannerAd
{
	public enum BannerSize
	{
		Size160x600,
		Size300x250,
		Size320x50,
		Size640x100,
		Size728x90,
		Size768x90
	}
}
