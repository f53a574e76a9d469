// Stand-in for the BestHTTP plug-in: sends real HTTP with .NET's HttpClient to the address it is given; it keeps no cache.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
    /// <summary>
    /// The plug-in's enum also names Get, Head, Put, Delete and other verbs; this stub has only
    /// Post, so no other method can be asked for.
    /// </summary>
    public enum HTTPMethods { Post }

    public static class HTTPManager
    {
        /// <summary>
        /// Only stored here; nothing in the stub reads it. In the plug-in, setting it turns its
        /// response cache off.
        /// </summary>
        public static bool IsCachingDisabled { get; set; }
    }

    public class HTTPResponse
    {
        internal HTTPResponse(int statusCode, string message, byte[] data)
        {
            StatusCode = statusCode;
            Message = message;
            Data = data;
        }

        public int StatusCode { get; private set; }
        public string Message { get; private set; }
        public byte[] Data { get; private set; }
        public string DataAsText { get { return Data == null ? null : Encoding.UTF8.GetString(Data); } }
    }

    public class HTTPRequest
    {
        readonly Uri uri_;
        readonly HTTPMethods method_;
        readonly List<KeyValuePair<string, string>> headers_ = new List<KeyValuePair<string, string>>();
        readonly List<KeyValuePair<string, string>> fields_ = new List<KeyValuePair<string, string>>();
        readonly CancellationTokenSource cancel_ = new CancellationTokenSource();
        Task<HTTPResponse> task_;

        public HTTPRequest(Uri uri, HTTPMethods methodType)
        {
            uri_ = uri;
            method_ = methodType;
            ConnectTimeout = TimeSpan.FromSeconds(20);
            Timeout = TimeSpan.FromSeconds(60);
        }

        // The body as it is; when set, the form fields are not sent.
        public byte[] RawData { get; set; }
        public TimeSpan ConnectTimeout { get; set; }
        public TimeSpan Timeout { get; set; }

        // Null until the request has finished, and null after it if no answer came (refused, unreachable, timed out).
        public HTTPResponse Response { get; private set; }

        public void SetHeader(string name, string value)
        {
            headers_.RemoveAll(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase));
            headers_.Add(new KeyValuePair<string, string>(name, value));
        }

        // A form field, sent url-encoded.
        public void AddField(string fieldName, string value)
        {
            fields_.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public void Send()
        {
            // In the plug-in, Send returns the request. Here it returns nothing and runs the
            // exchange on a thread-pool task.
            task_ = Task.Run(() => send());
        }

        // Stops a request still under way; it then ends with no response.
        public void Abort()
        {
            cancel_.Cancel();
        }

        // True while the request is still under way.
        public bool MoveNext()
        {
            if (task_ == null) return false;
            if (!task_.IsCompleted) return true;
            Response = task_.Result;
            return false;
        }

        async Task<HTTPResponse> send()
        {
            try
            {
                SocketsHttpHandler handler = new SocketsHttpHandler { ConnectTimeout = ConnectTimeout, UseCookies = false };
                using (HttpClient client = new HttpClient(handler) { Timeout = Timeout })
                using (HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method_.ToString().ToUpperInvariant()), uri_))
                {
                    if (RawData != null) message.Content = new ByteArrayContent(RawData);
                    else if (fields_.Count > 0) message.Content = new FormUrlEncodedContent(fields_);
                    foreach (KeyValuePair<string, string> h in headers_)
                    {
                        if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                        {
                            if (message.Content == null) message.Content = new ByteArrayContent(new byte[0]);
                            message.Content.Headers.Remove(h.Key);
                            message.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                        else
                        {
                            message.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                    using (HttpResponseMessage answer = await client.SendAsync(message, cancel_.Token).ConfigureAwait(false))
                    {
                        byte[] data = await answer.Content.ReadAsByteArrayAsync(cancel_.Token).ConfigureAwait(false);
                        return new HTTPResponse((int)answer.StatusCode, answer.ReasonPhrase, data);
                    }
                }
            }
            catch (HttpRequestException) { return null; }
            catch (OperationCanceledException) { return null; }
        }
    }
}

namespace BestHTTP.Caching
{
    public static class HTTPCacheService
    {
        // Nothing is ever cached by this stand-in.
        public static ulong GetCacheSize() { return 0; }

        /// <summary>
        /// Does nothing here; in the plug-in, it starts clearing the cache in the background.
        /// </summary>
        public static void BeginClear() { }
    }
}
