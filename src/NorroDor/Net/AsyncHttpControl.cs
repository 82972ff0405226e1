/*
 * Runs an HTTP request off the calling thread and hands the result back through the OnHttpResponse
 * event on the synchronization context captured at construction. Post packs the URL, body and
 * system proxy into an HttpAsyncInfo and queues Request on the thread pool. Request builds the web
 * request and, for POST, writes the body as UTF-8 JSON. It reads the whole response as UTF-8, and
 * on any exception it sets Error and puts the exception message in ResponseBody. The filled event
 * args are then posted to the captured context, so handlers run there rather than on the pool
 * thread.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace NorroDor.Net
{
    public class OnHttpResponseEventArgs : EventArgs
    {
        /// <summary>
        /// True when the request threw; ResponseBody then holds the exception message instead of
        /// the server's reply.
        /// </summary>
        public bool Error;
        public string ResponseBody;
    }

    /// <summary>
    /// Sends an HTTP request on a background thread and raises OnHttpResponse on the thread that created it (the UI thread).
    /// </summary>
    public class AsyncHttpControl
    {
        public event EventHandler<OnHttpResponseEventArgs> OnHttpResponse;

        /// <summary>
        /// Captured once in the constructor; Request posts every result, success or failure,
        /// through it.
        /// </summary>
        private SynchronizationContext l_Context;

        public AsyncHttpControl()
        {
            // On a thread with no context, a plain SynchronizationContext is used; its Post queues
            // the callback to the thread pool, so handlers then run on a pool thread.
            l_Context = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        public void Post(string url, string data)
        {
            HttpAsyncInfo aInfo = new HttpAsyncInfo() { settings = new ProxySettings(), url = url, data = data };
            // Returns at once; aInfo is captured by the closure, so each call carries its own
            // request state.
            ThreadPool.QueueUserWorkItem(delegate { Request(aInfo, RequestOption.Post); });
        }

        #region Helper methods

        private void Request(HttpAsyncInfo aInfo, RequestOption aOption)
        {
            OnHttpResponseEventArgs e = new OnHttpResponseEventArgs();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(aInfo.url);
                request.Method = aOption == RequestOption.Post ? "POST" : "GET";
                request.Proxy = aInfo.settings.Proxy;
                if (aOption == RequestOption.Post)
                {
                    byte[] body = Encoding.UTF8.GetBytes(aInfo.data);
                    request.ContentType = "application/json";
                    // Byte count after UTF-8 encoding, not string length: "é" is one char but two
                    // bytes.
                    request.ContentLength = body.Length;
                    using (Stream requestStream = request.GetRequestStream())
                        requestStream.Write(body, 0, body.Length);
                }
                // GetResponse throws a WebException for error status codes as well, so those also
                // end in the catch with Error set.
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    e.ResponseBody = reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                e.Error = true;
                e.ResponseBody = ex.Message;
            }
            // Runs whether the request succeeded or failed; the subscriber check happens when the
            // callback runs on the context, not when it is queued.
            l_Context.Post(delegate { OnHttpResponse?.Invoke(this, e); }, null);
        }

        #endregion
    }
}
