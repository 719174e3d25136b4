/*
 * Receives one ProductMessage; its Unity handler, VirtualStoreUnityMessageHandler, is also named
 * by the purchase, subscription and store query callbacks.
 */
using Muneris;

namespace Muneris.VirtualStore
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.ProductMunerisMessageCallbackProxy", IosProxyClass = "MunerisUnityProductMessageCallbackProxy", UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler")]
	public interface IProductMessageCallback : IMunerisCallback
	{
		void OnProductMessageReceive(ProductMessage productMessage);
	}
}
