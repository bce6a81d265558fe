// A plain stand-in for the game's server: a console program on 127.0.0.1 (port from the first
// argument or GAME_SERVER_PORT, default 7700) built on src's AdvancedAsyncSocketServer. It answers
// each request frame (packet id, body length, protobuf body) with its answer packet, built from the
// small in-memory state in GameState that the requests themselves change. Nothing is kept on disk.
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public const int DefaultPort = 7700;

		public static int Main(string[] args)
		{
			int port = DefaultPort;
			string text = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
			if (!string.IsNullOrEmpty(text) && !int.TryParse(text, out port))
			{
				Console.Error.WriteLine("bad port: " + text);
				return 2;
			}

			GameHost host = new GameHost(port);
			if (!host.Start())
				return 1;
			Console.WriteLine("GameServer listening on 127.0.0.1:" + host.Port);

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) =>
			{
				e.Cancel = true;
				stop.Set();
			};
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
			stop.WaitOne();
			host.Stop();
			return 0;
		}
	}
}
