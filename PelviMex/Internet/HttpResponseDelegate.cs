/*
 * Callback that receives HTTP response text together with its status code.
 */
using System.Net;

namespace PelviMex.Internet
{
	public delegate void HttpResponseDelegate (string response, HttpStatusCode resultCode);
}
