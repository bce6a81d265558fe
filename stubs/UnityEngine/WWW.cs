// Part of the stand-in engine: WWW, a real HTTP (or file) request that reports its error when nothing answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }

        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> kv in m_Fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    /// <summary>
    /// Starts the request at once (GET, or POST with data) on a background task; isDone turns true
    /// when it ends, and error holds the failure ("404 Not Found", a connection error, ...).
    /// file:// addresses and plain paths read the file.
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        volatile bool m_Done;
        string m_Error;
        byte[] m_Bytes = new byte[0];
        Dictionary<string, string> m_Headers = new Dictionary<string, string>();

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            Task.Run(() => Fetch(url, postData, headers));
        }

        public string url { get; private set; }
        public bool isDone { get { return m_Done; } }
        public float progress { get { return m_Done ? 1f : 0f; } }
        public string error { get { return m_Done ? m_Error : null; } }
        public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }
        public string text { get { return m_Done ? Encoding.UTF8.GetString(m_Bytes) : ""; } }

        public override bool keepWaiting { get { return !m_Done; } }

        async Task Fetch(string address, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (address.StartsWith("file://", StringComparison.OrdinalIgnoreCase) || !address.Contains("://"))
                {
                    string path = address.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(address).LocalPath : address;
                    if (File.Exists(path)) m_Bytes = File.ReadAllBytes(path);
                    else m_Error = "Couldn't open file " + path;
                    return;
                }
                using (HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, address))
                {
                    if (postData != null)
                    {
                        req.Content = new ByteArrayContent(postData);
                        string ct = "application/x-www-form-urlencoded";
                        if (headers != null && headers.TryGetValue("Content-Type", out string h)) ct = h;
                        req.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
                    }
                    if (headers != null)
                        foreach (KeyValuePair<string, string> kv in headers)
                            if (kv.Key != "Content-Type") req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    using (HttpResponseMessage res = await s_Client.SendAsync(req).ConfigureAwait(false))
                    {
                        m_Bytes = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        Dictionary<string, string> hs = new Dictionary<string, string>();
                        foreach (var kv in res.Headers) hs[kv.Key.ToUpperInvariant()] = string.Join(",", kv.Value);
                        foreach (var kv in res.Content.Headers) hs[kv.Key.ToUpperInvariant()] = string.Join(",", kv.Value);
                        hs["STATUS"] = "HTTP/1.1 " + (int)res.StatusCode + " " + res.ReasonPhrase;
                        m_Headers = hs;
                        if (!res.IsSuccessStatusCode) m_Error = (int)res.StatusCode + " " + res.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
                if (string.IsNullOrEmpty(m_Error)) m_Error = "Request failed";
            }
            finally
            {
                m_Done = true;
            }
        }

        public void Dispose() { }
    }
}
