// The stand-in game server's network side: listens with src's AdvancedAsyncSocketServer, reads each
// request frame, hands it to GameState and sends back the answer frames. A request GameState has no
// handler for is refused with ERR_CODE NO_DATA in its answer packet (request id + 1). The server also
// pings each connection, as the game's server does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using ServerNet;
using ServerNet.Event;
using ServerNet.Impl;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed class GameHost
	{
		private const int PingSeconds = 10;

		private readonly AdvancedAsyncSocketServer m_Server;
		private readonly GameState m_State = new GameState();
		private readonly Dictionary<IAsyncSocketClient, Session> m_Sessions = new Dictionary<IAsyncSocketClient, Session>();
		private Timer m_PingTimer;

		public GameHost(int port)
		{
			m_Server = new AdvancedAsyncSocketServer(port, null);
			m_Server.OnAccept += OnAccept;
			m_Server.OnError += (sender, e) => Console.Error.WriteLine("[server] " + e.AsyncSocketException.Message);
		}

		/// <summary>The port listened on (the one the system chose when started with 0).</summary>
		public int Port
		{
			get { return m_Server.Port; }
		}

		public GameState State
		{
			get { return m_State; }
		}

		public bool Start()
		{
			m_Server.Start();
			if (!m_Server.IsRunning)
				return false;
			m_PingTimer = new Timer(Ping, null, PingSeconds * 1000, PingSeconds * 1000);
			return true;
		}

		public void Stop()
		{
			if (m_PingTimer != null)
				m_PingTimer.Dispose();
			m_Server.Stop();
		}

		private void OnAccept(object sender, AsyncSocketAcceptEventArgs e)
		{
			IAsyncSocketClient client = e.ClientSocket;
			Session session = new Session();
			session.Push = (packet, message) => client.Send((int)packet, Serialize(message));
			m_State.Join(session);
			lock (m_Sessions)
				m_Sessions[client] = session;
			client.OnReceive += (s, r) => OnReceive(client, session, r);
			client.OnClose += (s, c) =>
			{
				lock (m_Sessions)
					m_Sessions.Remove(client);
				m_State.Leave(session);
			};
			client.OnError += (s, err) => Console.Error.WriteLine("[client " + client.Id + "] " + err.AsyncSocketException.Message);
			Console.WriteLine("[client " + client.Id + "] connected");
		}

		private void OnReceive(IAsyncSocketClient client, Session session, AsyncSocketReceiveEventArgs e)
		{
			byte[] frame = e.ReceiveByte;
			PACKET packet = (PACKET)BitConverter.ToInt32(frame, 0);
			int bodyLength = BitConverter.ToInt32(frame, 4);
			byte[] body = new byte[bodyLength];
			Array.Copy(frame, 8, body, 0, bodyLength);

			List<KeyValuePair<PACKET, object>> answers;
			try
			{
				answers = m_State.Handle(session, packet, body);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("[client " + client.Id + "] " + packet + " failed: " + ex);
				return;
			}
			if (answers == null)
				answers = Refusal(packet);
			foreach (KeyValuePair<PACKET, object> answer in answers)
				client.Send((int)answer.Key, Serialize(answer.Value));
		}

		/// <summary>
		/// A request GameState has no handler for is refused: its answer packet (request id + 1) with Result
		/// NO_DATA, which the client's answer handler shows as the server's error. A request whose answer has
		/// no Result, and a packet that is no request, get nothing.
		/// </summary>
		private static List<KeyValuePair<PACKET, object>> Refusal(PACKET packet)
		{
			List<KeyValuePair<PACKET, object>> answers = new List<KeyValuePair<PACKET, object>>();
			if (!Array.Exists(Enum.GetNames(typeof(PACKET)), n => n.EndsWith("_REQ") && (PACKET)Enum.Parse(typeof(PACKET), n) == packet))
				return answers;
			foreach (string name in Enum.GetNames(typeof(PACKET)))
			{
				Type type = typeof(PACKET).Assembly.GetType("ServerNet.Protocol.Tcp." + name);
				FieldInfo result = type == null ? null : type.GetField("Result");
				if (result == null || (PACKET)Enum.Parse(typeof(PACKET), name) != packet + 1)
					continue;
				object answer = GameState.FillDefaults(Activator.CreateInstance(type));
				result.SetValue(answer, (int)ERR_CODE.NO_DATA);
				answers.Add(new KeyValuePair<PACKET, object>(packet + 1, answer));
				break;
			}
			Console.Error.WriteLine("[server] no handler for " + packet + (answers.Count == 0 ? ": no answer" : ": refused"));
			return answers;
		}

		private static byte[] Serialize(object message)
		{
			if (message == null)
				return new byte[0];
			using (MemoryStream stream = new MemoryStream())
			{
				ProtoBuf.Serializer.NonGeneric.Serialize(stream, message);
				return stream.ToArray();
			}
		}

		private void Ping(object unused)
		{
			byte[] body = Serialize(new C2G_SERVER_HEARTBEAT_REQ { Ping = Environment.TickCount & int.MaxValue });
			IAsyncSocketClient[] clients;
			lock (m_Sessions)
			{
				clients = new IAsyncSocketClient[m_Sessions.Count];
				m_Sessions.Keys.CopyTo(clients, 0);
			}
			foreach (IAsyncSocketClient client in clients)
			{
				if (client.Connected)
					client.Send((int)PACKET.C2G_SERVER_HEARTBEAT_REQ, body);
			}
		}
	}
}
