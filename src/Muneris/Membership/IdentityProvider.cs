/*
 * Four identity providers: Facebook 0, GooglePlus 1, TinyId 2 and SinaWeibo 3.
 */
using Muneris;

namespace Muneris.Membership
{
	public enum IdentityProvider
	{
		Facebook,
		GooglePlus,
		TinyId,
		SinaWeibo
	}
}
