// Part of the stand-in engine: WWW, a real HTTP (or file) request that reports its error when nothing answers.
// Setting: when the environment variable GAME_WEB_HOST is set (e.g. "127.0.0.1:7701"), every http/https
// address is requested from http://GAME_WEB_HOST with the same path and query instead (the addresses the
// code names stay as written); file:// addresses and plain paths read the file.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Starts a GET at once on a background task; isDone turns true when it ends, and error then holds
    /// the failure ("404 Not Found", a connection error, ...) or null.
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        public const string WebHostVariable = "GAME_WEB_HOST";

        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        volatile bool m_Done;
        string m_Error;
        byte[] m_Bytes = new byte[0];

        public WWW(string url)
        {
            this.url = url;
            Task.Run(() => Fetch(url));
        }

        public string url { get; private set; }
        public bool isDone { get { return m_Done; } }
        public float progress { get { return m_Done ? 1f : 0f; } }
        public string error { get { return m_Done ? m_Error : null; } }
        public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }
        public string text { get { return m_Done ? Encoding.UTF8.GetString(m_Bytes) : ""; } }

        public override bool keepWaiting { get { return !m_Done; } }

        /// <summary>The address actually requested: http/https go to GAME_WEB_HOST when it is set.</summary>
        public static string Redirect(string address)
        {
            string host = Environment.GetEnvironmentVariable(WebHostVariable);
            if (string.IsNullOrEmpty(host)) return address;
            if (!Uri.TryCreate(address, UriKind.Absolute, out Uri u) || (u.Scheme != Uri.UriSchemeHttp && u.Scheme != Uri.UriSchemeHttps)) return address;
            return "http://" + host + u.PathAndQuery;
        }

        async Task Fetch(string address)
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
                using (HttpResponseMessage res = await s_Client.GetAsync(Redirect(address)).ConfigureAwait(false))
                {
                    m_Bytes = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!res.IsSuccessStatusCode) m_Error = (int)res.StatusCode + " " + res.ReasonPhrase;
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
