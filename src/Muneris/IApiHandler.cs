/*
 * Names an API method and handles either its payload, or the payload together with its exceptions.
 */
using System.Collections;

namespace Muneris
{
	public interface IApiHandler
	{
		string GetApiMethod();

		void HandleResponse(Hashtable apiPayload);

		void HandlerFailure(Hashtable apiPayload, ArrayList exceptions);
	}
}
