/*
 * Fetches a URL's body on a thread-pool thread and hands it to one of two delegates, keeping an
 * optional copy on disk under a file name derived from the URL. Run queues DoIt, which first tries
 * the cache file. On a miss, and only when internet use is allowed, DoIt sends the request under a
 * per-host semaphore shared by all instances, decompresses gzip or deflate bodies and stores the
 * body. It then picks the success or failure delegate by status. Callers set the delegates before
 * Run, and DoIt clears both when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.IO;
using System.IO.Compression;
using meldanix.models.scriptlet.external;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.actions {
    public class AjaxRequest {
        /// <summary>
        /// When false, cache reads and writes are both skipped, so every Run goes to the network.
        /// </summary>
        private Boolean shouldResponseBeCached_ = true;

        /// <summary>
        /// One semaphore per host name, shared across all instances and guarded by mutex; entries
        /// are added on first use and never removed.
        /// </summary>
        private static Dictionary<String, Semaphore> semaphores = new Dictionary<String, Semaphore>();
        private static Object mutex = new Object();

        public delegate void AjaxResponseDelegate(String response, HttpStatusCode resultCode);
        private AjaxResponseDelegate onSuccess_, onFailure_;

        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(AjaxRequest));
        private String url_;

        private String response_ = "";
        private HttpStatusCode status_;

        /// <param name="cacheResponse">
        /// set to true if the response should be saved and re-used later.
        /// Should be true unless the response could change over time
        /// </param>
        public AjaxRequest(String url, AjaxResponseDelegate onSuccess, AjaxResponseDelegate onFailure, Boolean cacheResponse)
            : this(url, cacheResponse) {
            // Chains to the two-argument constructor, then stores the delegates, the same as
            // constructing and then calling SetResponses.
            SetResponses(onSuccess, onFailure);
        }

        /// <param name="cacheResponse">
        /// set to true if the response should be saved and re-used later.
        /// Should be true unless the response could change over time
        /// </param>
        public AjaxRequest(String url, Boolean cacheResponse) {
            shouldResponseBeCached_ = cacheResponse;
            url_ = url;
        }

        /// <summary>
        /// Sets the function to be called when the ajax request completes.
        /// </summary>
        public void SetResponses(AjaxResponseDelegate onSuccess, AjaxResponseDelegate onFailure) {
            onSuccess_ = onSuccess;
            onFailure_ = onFailure;
        }

        /// <summary>
        /// Runs the AJAX Request.
        /// </summary>
        public void Run() {
            // Returns at once; the delegates are called later on a thread-pool thread, not on the
            // caller's thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DoIt));
        }

        /// <summary>
        /// Meaningful only after DoIt finishes; zero (default HttpStatusCode) marks a transport or
        /// read failure.
        /// </summary>
        public HttpStatusCode Status {
            get { return status_; }
        }

        public String Response {
            get { return response_; }
        }

        /// <summary>
        /// Returns the cached response, or null if there is no cached
        /// response available (this object was constructed with cacheResponse
        /// == false or, the url has not ever been called). If there is a file
        /// locked the function may attempt to retry the read operation.
        /// <p>
        /// Attempts to find the file in the cache/ and read it
        /// </p>
        /// </summary>
        public String GetCachedResponse() {
            if (!shouldResponseBeCached_) { return null; }
            String filename = UrlToFileName(url_);
            if (File.Exists(filename)) {
                // Loops until the read succeeds; an IOException, such as from a file still being
                // written by another request, is logged and retried every 50 ms with no limit.
                while (true) {
                    try {
                        return File.ReadAllText(filename);
                    } catch (IOException e) {
                        // retry until it works due to possible library page race.
                        LOG.Info("Swallowed exception: " + e);
                        Thread.Sleep(50);
                    }
                }
            } else {
                return null;
            }
        }

        public String ResponseCacheLocation {
            get {
                return UrlToFileName(url_);
            }
        }

        private Semaphore GetSemaphore(String host) {
            lock (mutex) {
                if (!semaphores.ContainsKey(host)) {
                    // With an initial and maximum count of two, at most two requests to the same
                    // host are in flight at once across all instances.
                    semaphores.Add(host, new Semaphore(2, 2));
                }
                return semaphores[host];
            }
        }

        private static Boolean IsInternetEnabled {
            get {
                return CustomizationManagerStorage.Get.CanUseInternet;
            }
        }

        private void DoIt(Object ajax) {

            // A cache hit counts as OK without any network access; a miss yields null, which the
            // image branch below leaves in place.
            response_ = GetCachedResponse();
            if (response_ != null) {
                status_ = HttpStatusCode.OK;
            } else if (IsInternetEnabled) {
                HttpWebResponse response = null;
                Stream responseStream = null;
                StreamReader reader = null;

                try {
                    var uri = new Uri(url_);
                    var semaphore = GetSemaphore(uri.Host);
                    // The semaphore is held only while sending and getting the response headers;
                    // the body is read after it is released.
                    semaphore.WaitOne();
                    try {
                        WebRequest webRequest = WebRequest.Create(uri);
                        webRequest.Timeout = 60000;
                        // Asks for compressed transfer; the ContentEncoding check below undoes
                        // whichever of the two the server used.
                        webRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
                        response = (HttpWebResponse)webRequest.GetResponse();
                        status_ = response.StatusCode;
                    } catch (WebException e) {
                        LOG.Warn("The web request failed for url " + url_ + ": " + e.Message);
                        if (response != null)
                            response.Close();
                        // On a web error the failure callback below gets the server's status, if any.
                        HttpWebResponse errorResponse = e.Response as HttpWebResponse;
                        // An HTTP error such as 404 still carries the server's status; a timeout
                        // or connection failure has no response and gives zero.
                        status_ = errorResponse != null ? errorResponse.StatusCode : default(HttpStatusCode);
                    } finally {
                        semaphore.Release();
                    }
                } catch (UriFormatException e) {
                    LOG.Error("The URL was invalid: " + url_ + " (" + e.Message + ")");
                    // An unparsable URL ends DoIt here without calling either delegate and without
                    // clearing them.
                    return;
                }

                try {
                    if (response != null) {
                        responseStream = response.GetResponseStream();
                        // Wraps the stream in a decompressor only when the header names gzip or
                        // deflate; any other encoding is read as it comes.
                        if (response.ContentEncoding.ToLower().Contains("gzip")) {
                            responseStream = new GZipStream(responseStream, CompressionMode.Decompress);
                        } else if (response.ContentEncoding.ToLower().Contains("deflate")) {
                            responseStream = new DeflateStream(responseStream, CompressionMode.Decompress);
                        }

                        // Image bodies are copied byte for byte into the cache file and never
                        // become text, so Response stays null for them.
                        if (response.ContentType.StartsWith("image/")) {
                            SaveResponseToCache(responseStream);
                        } else if (response.ContentType.StartsWith("application/octet-stream")) {
                            // Octet-stream bodies are decoded with Encoding.Default, while all
                            // other non-image bodies use UTF-8.
                            reader = new StreamReader(responseStream, Encoding.Default);
                            response_ = reader.ReadToEnd();
                            SaveResponseToCache();
                        } else {
                            reader = new StreamReader(responseStream, Encoding.UTF8);
                            response_ = reader.ReadToEnd();
                            SaveResponseToCache();
                        }
                    }
                } catch (Exception e) {
                    LOG.Warn("Reading the response failed for url " + url_ + ": " + e.Message);
                    // Any failure while reading sets the status to zero, so the failure delegate
                    // runs with whatever text was read.
                    status_ = default(HttpStatusCode);
                } finally {
                    if (reader != null)
                        reader.Close();
                    if (responseStream != null)
                        responseStream.Close();
                    if (response != null)
                        response.Close();
                }

            } else {
                // With no internet only this failure callback runs, and the delegates are cleared
                // here.
                if (onFailure_ != null) {
                    // The failure delegate receives an empty body and NotFound even though no
                    // request was sent.
                    onFailure_("", HttpStatusCode.NotFound);
                }
                onSuccess_ = null;
                onFailure_ = null;
                return;
            }

            // Only an exact 200 counts as success; other 2xx codes such as 204 go to the failure
            // delegate.
            if (status_ == HttpStatusCode.OK) {
                if (onSuccess_ != null) {
                    onSuccess_(response_, status_);
                }
            } else if (onFailure_ != null) {
                onFailure_(response_, status_);
            }

            // After this, a second Run finishes without calling anything unless SetResponses is
            // called again.
            onSuccess_ = null;
            onFailure_ = null;
        }

        /// <summary>
        /// Saves the response to the ajax cache if this AjaxRequest was
        /// constructed with cacheResponse = true. Will retry until the file is
        /// saved.
        /// </summary>
        /// <seealso cref="AjaxRequest"/>
        private void SaveResponseToCache() {
            if (shouldResponseBeCached_) {
                String filename = UrlToFileName(url_);
                // Empty or whitespace-only bodies are not written, so the next run of the same URL
                // goes to the network again.
                if (response_ != null && response_.Trim().Length > 0) {
                    while (true) {
                        try {
                            // File.Create truncates any earlier copy; the text is always written
                            // as UTF-8, whichever encoding decoded it.
                            using (FileStream file = File.Create(filename, 4096, FileOptions.None)) {
                                Byte[] bytes = new UTF8Encoding().GetBytes(response_);
                                file.Write(bytes, 0, bytes.Length);
                                file.Close();
                            }
                            break;
                        } catch (IOException e) {
                            LOG.Warn("IO Error occured while writing to the AjaxRequest cache. This may be because multiple requests to the same URL. " + e.Message);
                            // These two errors would repeat on every retry, so they end the loop;
                            // other IO errors, such as a file locked by a parallel request, retry
                            // every 100 ms.
                            if (e is PathTooLongException || e is DirectoryNotFoundException) break;
                            Thread.Sleep(100);
                        }
                    }
                }
            }
        }

        private void SaveResponseToCache(Stream stream) {
            if (shouldResponseBeCached_) {
                FileStream file = null;
                String filename = UrlToFileName(url_);
                // deleteFile is true only between creating the file and finishing the copy, so a
                // partly written image is deleted in finally.
                Boolean deleteFile = false;
                try {
                    file = File.Create(filename);
                    deleteFile = true;
                    Byte[] buffer = new Byte[1024];
                    int val = stream.Read(buffer, 0, buffer.Length);
                    while (val > 0) {
                        file.Write(buffer, 0, val);
                        val = stream.Read(buffer, 0, buffer.Length);
                    }
                    deleteFile = false;
                } catch (IOException e) {
                    LOG.Info("Swallowed exception: " + e);
                    if (file != null) file.Close();
                    GetCachedResponse();
                } finally {
                    if (file != null) {
                        file.Close();
                    }

                    if (deleteFile) {
                        try {
                            File.Delete(filename);
                        } catch (IOException e) {
                            LOG.Info("Swallowed exception: " + e);
                        }
                    }
                }
            }
        }

        private static String UrlToFileName(String url) {
            StringBuilder path = new StringBuilder(TelrivoConstantsStorage.Get.AjaxCacheDirectory);

            path.Append("\\");
            char[] invalidChars = { '?', '"', '/', '\\', '<', '>', '*', '|', ':' };
            foreach (char c in invalidChars) {
                url = url.Replace(c, '_');
            }
            path.Append(url);
            return path.ToString();
        }
    }
}
