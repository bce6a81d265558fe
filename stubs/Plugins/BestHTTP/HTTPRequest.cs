// Stand-in for the BestHTTP plugin's request/response (HTTPRequest, HTTPResponse,
// HTTPRequestStates): sends the request with HttpClient and calls the callback with the response
// or the error; like the engine's WWW, it asks GAME_WEB_HOST when that setting is given. As in the
// plugin, callbacks run on the game's frame (from HTTPUpdateDelegator's Update), not on the network
// thread. With UseStreaming the body arrives as fragments of
// StreamFragmentSize bytes, handed on in Processing callbacks and a last Finished one.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
	public enum HTTPRequestStates
	{
		Initial,
		Queued,
		Processing,
		Finished,
		Error,
		Aborted,
		ConnectionTimedOut,
		TimedOut
	}

	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

	public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, long downloaded, long downloadLength);

	public sealed class HTTPRequest
	{
		private static readonly HttpClient s_Client = new HttpClient(new SocketsHttpHandler { ConnectTimeout = TimeSpan.FromSeconds(20) }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

		private readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
		private long? m_RangeFrom;
		private long m_Downloaded;
		private long m_Length;

		public Uri Uri { get; private set; }
		public HTTPRequestStates State { get; private set; }
		public HTTPResponse Response { get; private set; }
		public Exception Exception { get; private set; }

		public OnRequestFinishedDelegate Callback;
		public OnDownloadProgressDelegate OnProgress;

		/// <summary>The plugin's local cache switch; this stand-in keeps no cache.</summary>
		public bool DisableCache;
		public bool UseStreaming;
		public int StreamFragmentSize = 4 * 1024;
		public TimeSpan Timeout = TimeSpan.FromSeconds(60);

		public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback)
		{
			Uri = uri;
			Callback = callback;
			State = HTTPRequestStates.Initial;
		}

		/// <summary>Asks for the body from byte firstBytePos on (Range: bytes=N-).</summary>
		public void SetRangeHeader(int firstBytePos)
		{
			m_RangeFrom = firstBytePos;
		}

		public HTTPRequest Send()
		{
			if (State != HTTPRequestStates.Initial)
				return this;
			State = HTTPRequestStates.Queued;
			HTTPUpdateDelegator.CheckInstance();
			Task.Run(Run);
			return this;
		}

		public void Abort()
		{
			if (State >= HTTPRequestStates.Finished)
				return;
			m_Cancel.Cancel();
			HTTPUpdateDelegator.Post(() => Complete(HTTPRequestStates.Aborted, null));
		}

		private async Task Run()
		{
			CancellationTokenSource timeout = CancellationTokenSource.CreateLinkedTokenSource(m_Cancel.Token);
			timeout.CancelAfter(Timeout);
			bool gotHeaders = false;
			try
			{
				// Every request goes out as GET. The plugin's HTTPRequest also takes a method such
				// as POST through a constructor argument, which this class does not have.
				using (HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, UnityEngine.WWW.Redirect(Uri.ToString())))
				{
					if (m_RangeFrom.HasValue)
						message.Headers.Range = new RangeHeaderValue(m_RangeFrom.Value, null);
					using (HttpResponseMessage answer = await s_Client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, timeout.Token).ConfigureAwait(false))
					{
						gotHeaders = true;
						HTTPResponse response = new HTTPResponse(answer);
						Response = response;
						m_Length = answer.Content.Headers.ContentLength ?? 0;
						if (UseStreaming && response.IsSuccess)
						{
							using (System.IO.Stream body = await answer.Content.ReadAsStreamAsync(timeout.Token).ConfigureAwait(false))
							{
								byte[] chunk = new byte[Math.Max(1, StreamFragmentSize)];
								int filled = 0;
								while (true)
								{
									int read = await body.ReadAsync(chunk, filled, chunk.Length - filled, timeout.Token).ConfigureAwait(false);
									if (read > 0)
										filled += read;
									if (filled == chunk.Length || (read <= 0 && filled > 0))
									{
										byte[] fragment = new byte[filled];
										Array.Copy(chunk, fragment, filled);
										filled = 0;
										response.AddFragment(fragment);
										m_Downloaded += fragment.Length;
										HTTPUpdateDelegator.Post(DeliverFragments);
									}
									if (read <= 0)
										break;
								}
							}
							response.IsStreamingFinished = true;
						}
						else
						{
							response.Data = await answer.Content.ReadAsByteArrayAsync(timeout.Token).ConfigureAwait(false);
							m_Downloaded = response.Data.Length;
						}
					}
				}
				HTTPUpdateDelegator.Post(() => Complete(HTTPRequestStates.Finished, null));
			}
			catch (Exception ex)
			{
				if (m_Cancel.IsCancellationRequested)
					return;
				HTTPRequestStates state = HTTPRequestStates.Error;
				if (timeout.IsCancellationRequested)
					state = gotHeaders ? HTTPRequestStates.TimedOut : HTTPRequestStates.ConnectionTimedOut;
				HTTPUpdateDelegator.Post(() => Complete(state, ex));
			}
			finally
			{
				timeout.Dispose();
			}
		}

		private void DeliverFragments()
		{
			if (State >= HTTPRequestStates.Finished || Response == null || !Response.HasFragments)
				return;
			State = HTTPRequestStates.Processing;
			if (OnProgress != null)
				OnProgress(this, m_Downloaded, m_Length);
			if (Callback != null)
				Callback(this, Response);
		}

		private void Complete(HTTPRequestStates state, Exception ex)
		{
			if (State >= HTTPRequestStates.Finished)
				return;
			State = state;
			Exception = ex;
			if (ex != null)
				Debug.LogWarning("HTTPRequest " + Uri + " : " + state + " " + ex.Message);
			if (state == HTTPRequestStates.Finished && OnProgress != null)
				OnProgress(this, m_Downloaded, m_Length);
			if (Callback != null)
				Callback(this, state == HTTPRequestStates.Finished ? Response : null);
		}
	}

	public sealed class HTTPResponse
	{
		private readonly List<KeyValuePair<string, string>> m_Headers = new List<KeyValuePair<string, string>>();
		private readonly List<byte[]> m_Fragments = new List<byte[]>();

		public int StatusCode { get; private set; }
		public string Message { get; private set; }
		public byte[] Data { get; internal set; }
		public bool IsStreamingFinished { get; internal set; }

		public bool IsSuccess
		{
			get { return StatusCode >= 200 && StatusCode < 300; }
		}

		public string DataAsText
		{
			get { return Data == null ? string.Empty : Encoding.UTF8.GetString(Data); }
		}

		internal HTTPResponse(HttpResponseMessage answer)
		{
			StatusCode = (int)answer.StatusCode;
			Message = answer.ReasonPhrase;
			foreach (KeyValuePair<string, IEnumerable<string>> header in answer.Headers)
				foreach (string value in header.Value)
					m_Headers.Add(new KeyValuePair<string, string>(header.Key, value));
			foreach (KeyValuePair<string, IEnumerable<string>> header in answer.Content.Headers)
				foreach (string value in header.Value)
					m_Headers.Add(new KeyValuePair<string, string>(header.Key, value));
		}

		internal bool HasFragments
		{
			get { lock (m_Fragments) return m_Fragments.Count > 0; }
		}

		internal void AddFragment(byte[] fragment)
		{
			lock (m_Fragments)
				m_Fragments.Add(fragment);
		}

		/// <summary>The header's first value, name matched without case; null when absent.</summary>
		public string GetFirstHeaderValue(string name)
		{
			foreach (KeyValuePair<string, string> header in m_Headers)
			{
				if (string.Equals(header.Key, name, StringComparison.OrdinalIgnoreCase))
					return header.Value;
			}
			return null;
		}

		/// <summary>The fragments received since the last call; null when none.</summary>
		public List<byte[]> GetStreamedFragments()
		{
			lock (m_Fragments)
			{
				if (m_Fragments.Count == 0)
					return null;
				List<byte[]> fragments = new List<byte[]>(m_Fragments);
				m_Fragments.Clear();
				return fragments;
			}
		}
	}
}
