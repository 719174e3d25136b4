/*
 * Purchase callbacks that all take a VirtualStoreException. Purchase and defer each report a
 * single ProductPackage, while restore reports a List of ProductPackage, and all three share the
 * store's Unity handler.
 */
using System.Collections.Generic;
using Muneris;

namespace Muneris.VirtualStore
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.PurchaseStatusCallbackCallbackProxy", IosProxyClass = "MunerisUnityPurchaseStatusCallbackProxy", UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler")]
	public interface IPurchaseStatusCallback : IMunerisCallback
	{
		void OnProductPackagePurchase(ProductPackage productPackage, VirtualStoreException exception);

		void OnProductPackageDefer(ProductPackage productPackage, VirtualStoreException exception);

		void OnProductPackageRestore(List<ProductPackage> productPackages, VirtualStoreException exception);
	}
}
