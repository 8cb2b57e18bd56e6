/*
 * Web request contract that reports through success or failure callbacks and takes a caching flag.
 */
namespace PelviMex.Internet {
	public interface IHttp
	{
		void WebRequest(string url, HttpResponseDelegate onSuccess,
							HttpResponseDelegate onFailure, bool cacheResponse);
	}

}
