/*
 * Store query callbacks: product queries return a List of Product and package queries a List of
 * ProductPackage, and both also carry a VirtualStoreException.
 */
using System.Collections.Generic;
using Muneris;

namespace Muneris.VirtualStore
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.VirtualStoreCallbackProxy", IosProxyClass = "MunerisUnityVirtualStoreCallbackProxy", UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler")]
	public interface IVirtualStoreCallback : IMunerisCallback
	{
		void OnProductsQuery(List<Product> products, VirtualStoreException exception);

		void OnProductPackagesQuery(List<ProductPackage> productPackages, VirtualStoreException exception);
	}
}
