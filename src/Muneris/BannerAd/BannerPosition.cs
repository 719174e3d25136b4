/*
 * Two banner placements, TOP_CENTER at 0 and BOTTOM_CENTER at 1.
 */
using Muneris;

namespace Muneris.BannerAd
{
	public enum BannerPosition
	{
		TOP_CENTER,
		BOTTOM_CENTER
	}
}
