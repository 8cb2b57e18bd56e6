/*
 * Fetches messages and proxy descriptions by URL and reports results through separate success and
 * failure callbacks.
 */
namespace PelviMex.Internet {
	public interface IDownloader {
		void GetMessage (string url, HttpResponseDelegate onSuccess,
 		                 HttpResponseDelegate onFailure, string messageName);

		void GetProxyDescription (string url, HttpResponseDelegate onSuccess, HttpResponseDelegate onFailure);
	}
}
