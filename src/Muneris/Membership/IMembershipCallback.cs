/*
 * Membership callbacks for finding, creating, linking and unlinking a member, and for finding and
 * updating a profile. All of these pass a cargo Hashtable and a MembershipException, while
 * OnMemberExpire receives only the Member.
 */
using System.Collections;
using System.Collections.Generic;
using Muneris;

namespace Muneris.Membership
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.membership.MembershipCallbackProxy", IosProxyClass = "MunerisUnityMembershipCallbackProxy", UnityHandlerClass = "Muneris.Membership.MembershipUnityMessageHandler")]
	public interface IMembershipCallback : IMunerisCallback
	{
		/// <summary>
		/// The four member methods share one signature: the Member, its Identity list, the cargo
		/// and the exception.
		/// </summary>
		void OnMemberFind(Member member, List<Identity> identities, Hashtable cargo, MembershipException exception);

		void OnMemberCreate(Member member, List<Identity> identities, Hashtable cargo, MembershipException exception);

		void OnMemberExpire(Member member);

		void OnMemberLink(Member member, List<Identity> identities, Hashtable cargo, MembershipException exception);

		void OnMemberUnlink(Member member, List<Identity> identities, Hashtable cargo, MembershipException exception);

		void OnProfileFind(Profile profile, Hashtable cargo, MembershipException exception);

		void OnProfileUpdate(Profile profile, Hashtable cargo, MembershipException exception);
	}
}
