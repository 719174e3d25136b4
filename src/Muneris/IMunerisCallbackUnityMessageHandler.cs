/*
 * Contract for handling one MunerisCallbackUnityMessage against a given IMunerisCallback.
 */
namespace Muneris
{
	public interface IMunerisCallbackUnityMessageHandler
	{
		void HandleMessage(MunerisCallbackUnityMessage munerisUnityMessage, IMunerisCallback munerisCallback);
	}
}
