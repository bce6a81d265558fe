// A plain stand-in for the game's server: a console program on 127.0.0.1 built on src's
// AdvancedAsyncSocketServer. It answers each request frame (packet id, body length, protobuf body)
// with its answer packet, built from the small in-memory state in GameState that the requests
// themselves change, and (with a web port) the game's web calls through WebHost. Nothing is kept
// on disk.
//   GameServer [PORT] [--port PORT] [--web-port PORT] [--web-root DIR]
// PORT defaults to GAME_SERVER_PORT or 7700; the web port to GAME_WEB_PORT (none when unset).
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public const int DefaultPort = 7700;

		public static int Main(string[] args)
		{
			string port = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
			string webPort = Environment.GetEnvironmentVariable("GAME_WEB_PORT");
			string webRoot = null;
			for (int i = 0; i < args.Length; i++)
			{
				bool hasValue = i + 1 < args.Length;
				if (args[i] == "--port" && hasValue)
					port = args[++i];
				else if (args[i] == "--web-port" && hasValue)
					webPort = args[++i];
				else if (args[i] == "--web-root" && hasValue)
					webRoot = args[++i];
				else if (!args[i].StartsWith("--"))
					port = args[i];
				else
				{
					Console.Error.WriteLine("unknown option " + args[i]);
					return 2;
				}
			}

			int gamePort = DefaultPort;
			int httpPort = 0;
			if ((!string.IsNullOrEmpty(port) && !int.TryParse(port, out gamePort)) || (!string.IsNullOrEmpty(webPort) && !int.TryParse(webPort, out httpPort)))
			{
				Console.Error.WriteLine("bad port");
				return 2;
			}

			GameHost host = new GameHost(gamePort);
			if (!host.Start())
				return 1;
			Console.WriteLine("GameServer listening on 127.0.0.1:" + host.Port);
			WebHost web = null;
			if (httpPort > 0)
			{
				web = new WebHost(httpPort, webRoot);
				web.Start();
				Console.WriteLine("GameServer web on 127.0.0.1:" + httpPort);
			}

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) =>
			{
				e.Cancel = true;
				stop.Set();
			};
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
			stop.WaitOne();
			if (web != null)
				web.Stop();
			host.Stop();
			return 0;
		}
	}
}
