/*
 * Three HTTP verbs in the Facebook namespace: GET 0, POST 1 and DELETE 2.
 */
using Muneris;

namespace Muneris.Facebook
{
	public enum HttpMethod
	{
		GET,
		POST,
		DELETE
	}
}
