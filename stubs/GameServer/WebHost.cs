// The stand-in game server's web side, for the game's web calls (GAME_WEB_HOST points the engine's
// WWW there): the country lookup answers no country (a loopback caller has none), the version file
// names the lowest version (this stand-in has no newer build to offer), and the patch lists are
// empty (it has no patch files). Any other file comes from the web root folder when one is given,
// else the answer is 404.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace GameServer
{
	public sealed class WebHost
	{
		public const string CountryAnswer = "{\"CountryCode\":\"\"}";
		public const string GameVerAnswer = "Ver.0.0.0,0";

		private readonly HttpListener m_Listener = new HttpListener();
		private readonly string m_Root;

		public WebHost(int port, string root)
		{
			m_Root = root;
			m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		public void Start()
		{
			m_Listener.Start();
			Task.Run(Loop);
		}

		public void Stop()
		{
			m_Listener.Close();
		}

		private async Task Loop()
		{
			while (m_Listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await m_Listener.GetContextAsync().ConfigureAwait(false);
				}
				catch (Exception)
				{
					break;
				}
				try
				{
					Answer(context);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine("[web] " + ex.Message);
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			byte[] body = null;
			string file = m_Root == null ? null : Path.Combine(m_Root, path.TrimStart('/'));
			if (file != null && Path.GetFullPath(file).StartsWith(Path.GetFullPath(m_Root)) && File.Exists(file))
				body = File.ReadAllBytes(file);
			else if (name == "MyCountryCode")
				body = Encoding.UTF8.GetBytes(CountryAnswer);
			else if (name == "GameVer.txt")
				body = Encoding.UTF8.GetBytes(GameVerAnswer);
			else if (name == "VerDir.dat" || name == "PathList.txt" || name == "Portrait.txt")
				body = new byte[0];

			HttpListenerResponse response = context.Response;
			if (body == null)
			{
				response.StatusCode = 404;
				body = new byte[0];
			}
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}
	}
}
