using System;
using System.Collections.Generic;
using UnityEngine;
using ServerNet;
using ServerNet.Event;
using ServerNet.Impl;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

/// <summary>
/// The game's connection to the game server (CServerConverter.GetClient). Requests go out framed as
/// packet id, body length, protobuf body; frames that arrive on the socket's thread wait in a queue
/// until the converter hands them to ServerManager on the game's frame.
/// </summary>
public partial class CServerClient
{
	private IAsyncSocketClient MemSocket;

	private readonly Queue<byte[]> MemReceived = new Queue<byte[]>();

	public bool IsConnect
	{
		get { return MemSocket != null && MemSocket.Connected; }
	}

	public bool GetSocketConnectState()
	{
		return IsConnect;
	}

	/// <summary>
	/// True when the last Connect ended in an error before the socket was up.
	/// </summary>
	public bool ConnectFailed { get; private set; }

	/// <summary>
	/// Drops any earlier connection and starts connecting; received frames are queued from then on.
	/// </summary>
	public void Connect(string ip_, int port_)
	{
		SocketDisconnect();
		ConnectFailed = false;
		AdvancedAsyncSocketClient socket = new AdvancedAsyncSocketClient();
		socket.OnReceive += OnReceive;
		socket.OnError += OnError;
		MemSocket = socket;
		socket.Connect(ip_, port_);
	}

	public void SocketDisconnect()
	{
		if (MemSocket == null)
			return;
		MemSocket.OnReceive -= OnReceive;
		MemSocket.OnError -= OnError;
		MemSocket.Close();
		MemSocket = null;
	}

	/// <summary>
	/// Takes the oldest frame received (header and body), or returns null when none waits.
	/// </summary>
	public byte[] PopReceived()
	{
		lock (MemReceived)
		{
			return MemReceived.Count > 0 ? MemReceived.Dequeue() : null;
		}
	}

	private void OnReceive(object sender_, AsyncSocketReceiveEventArgs e_)
	{
		lock (MemReceived)
		{
			MemReceived.Enqueue(e_.ReceiveByte);
		}
	}

	private void OnError(object sender_, AsyncSocketErrorEventArgs e_)
	{
		if (!IsConnect)
			ConnectFailed = true;
		Debug.Log("[socket] " + e_.AsyncSocketException.Message);
	}

	public void SendDisplay(string text_, ConsolWriteType type_)
	{
		CLog.LogServerPacket("[" + type_ + "] " + text_);
	}

	/// <summary>
	/// Frames the request, lets ServerManager arm its reply watchdog on it, and sends it.
	/// </summary>
	private void Send<T>(PACKET packet_, T req_)
	{
		byte[] frame = MakeFrame(packet_, ProtoLoader.SerializeProtoObject(req_));
		CSingleton<ServerManager>.GetInst.ServerReqTimeCheckOut(frame);
		CLog.LogServerPacket("Send PacketID = " + packet_);
		SendFrame(frame);
	}

	private static byte[] MakeFrame(PACKET packet_, byte[] body_)
	{
		byte[] frame = new byte[8 + body_.Length];
		Array.Copy(BitConverter.GetBytes((int)packet_), 0, frame, 0, 4);
		Array.Copy(BitConverter.GetBytes(body_.Length), 0, frame, 4, 4);
		Array.Copy(body_, 0, frame, 8, body_.Length);
		return frame;
	}

	private void SendFrame(byte[] frame_)
	{
		if (MemSocket == null)
		{
			Debug.Log("[socket] not connected");
			return;
		}
		MemSocket.Send(frame_);
	}

	/// <summary>
	/// Sends again a request frame that got no answer (kept by ServerManager.MemDisconnectCheck).
	/// </summary>
	public void SendFailToGetAckReq(byte[] frame_)
	{
		CSingleton<ServerManager>.GetInst.ServerReqTimeCheckOut(frame_);
		SendFrame(frame_);
	}

	/// <summary>
	/// Answers the server's heartbeat; it is itself an answer, so no watchdog waits on it.
	/// </summary>
	public void SendPing()
	{
		SendFrame(MakeFrame(PACKET.C2G_SERVER_HEARTBEAT_ACK, ProtoLoader.SerializeProtoObject(new C2G_SERVER_HEARTBEAT_ACK())));
	}

	private static List<long> Formation(Common.eFormationSlot slot_)
	{
		return new List<long>(CSingleton<CSoldierDataManager>.GetInst.GetFormation(slot_));
	}
}
