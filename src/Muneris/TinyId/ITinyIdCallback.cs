/*
 * Create and find callbacks for a TinyId, each passing the id string and a TinyIdException.
 */
using Muneris;

namespace Muneris.TinyId
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.tinyid.TinyIdCallbackProxy", IosProxyClass = "MunerisUnityTinyIdCallbackProxy", UnityHandlerClass = "Muneris.TinyId.TinyIdUnityMessageHandler")]
	public interface ITinyIdCallback : IMunerisCallback
	{
		void OnTinyIdCreate(string tinyId, TinyIdException exception);

		void OnTinyIdFind(string tinyId, TinyIdException exception);
	}
}
