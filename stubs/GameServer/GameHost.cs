// The stand-in game server's network side: listens with src's AdvancedAsyncSocketServer, reads each
// request frame, hands it to GameState and sends back the answer frames. A request GameState has no
// handler for still gets its answer packet (request id + 1): the answer contract with its defaults,
// Result SUCCESS. The server also pings each connection, as the game's server does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ServerNet;
using ServerNet.Event;
using ServerNet.Impl;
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
				answers = DefaultAnswer(packet);
			foreach (KeyValuePair<PACKET, object> answer in answers)
				client.Send((int)answer.Key, Serialize(answer.Value));
		}

		/// <summary>The request's answer packet with its contract's defaults; nothing for an answer or notification.</summary>
		private static List<KeyValuePair<PACKET, object>> DefaultAnswer(PACKET packet)
		{
			List<KeyValuePair<PACKET, object>> answers = new List<KeyValuePair<PACKET, object>>();
			string name = Enum.GetName(typeof(PACKET), packet);
			if (name == null || !name.EndsWith("_REQ"))
				return answers;
			PACKET ack = packet + 1;
			string ackName = Enum.GetName(typeof(PACKET), ack);
			Type type = ackName == null ? null : typeof(PACKET).Assembly.GetType("ServerNet.Protocol.Tcp." + ackName);
			answers.Add(new KeyValuePair<PACKET, object>(ack, type == null ? null : GameState.FillDefaults(Activator.CreateInstance(type))));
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
