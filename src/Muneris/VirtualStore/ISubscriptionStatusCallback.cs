/*
 * One subscription check callback that receives a List of ProductPackage and a
 * VirtualStoreException, with the same Unity handler as the other store callbacks.
 */
using System.Collections.Generic;
using Muneris;

namespace Muneris.VirtualStore
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.SubscriptionStatusCallbackProxy", IosProxyClass = "MunerisUnitySubscriptionStatusCallbackProxy", UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler")]
	public interface ISubscriptionStatusCallback : IMunerisCallback
	{
		void OnSubscriptionCheck(List<ProductPackage> productPackages, VirtualStoreException exception);
	}
}
