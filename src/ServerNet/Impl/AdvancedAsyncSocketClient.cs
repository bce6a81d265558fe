/*
 * Runs one framed TCP connection, either dialled with Connect or wrapped around a socket that a
 * server accepted. Connect works on a background task and then calls Receive. Receive starts the
 * single background read loop and raises OnConnect. The loop cuts the byte stream into frames,
 * checks the trailing EndPacket bytes and raises OnReceive with each frame, header included. Send
 * builds and writes a frame under a lock on the caller's thread. A read failure, a peer shutdown
 * or a send failure all end in Close, which runs once and raises OnClose.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ServerNet.Event;

namespace ServerNet.Impl
{
  /// <summary>
  /// Framed TCP connection on System.Net.Sockets. Each message is a 4-byte packet id, a 4-byte body
  /// length and the body; when EndPacket holds bytes they follow every message on the wire, are
  /// checked on receipt and are not handed on. Both sides of a connection must use the same EndPacket.
  /// </summary>
  public class AdvancedAsyncSocketClient : IAsyncSocketClient
  {
    /// <summary>
    /// These are two 4-byte ints, packet id then body length, written by BitConverter in the
    /// machine's byte order, so both ends must share that order.
    /// </summary>
    public const int HeaderSize = 8;
    /// <summary>
    /// This is 16 * 1024 * 1024 = 16,777,216 bytes. A header that claims more, or a negative
    /// length, fails the stream before any buffer is grown for it.
    /// </summary>
    public const int MaxBodySize = 16 * 1024 * 1024;

    private static int s_NextId = 0;

    private Socket m_Socket;
    private readonly object m_SendLock = new object();
    /// <summary>
    /// It is an int so that Interlocked.Exchange can set it. Once it is 1 it never goes back to 0,
    /// so a closed client cannot be reused.
    /// </summary>
    private int m_Closed = 0;
    private int m_Receiving = 0;

    public int Id { get; private set; }
    public byte[] EndPacket { get; private set; }
    public EndPoint RemoteEndPoint { get; private set; }

    public bool Connected
    {
      get { return m_Socket != null && m_Closed == 0 && m_Socket.Connected; }
    }

    public event EventHandler<AsyncSocketConnectionEventArgs> OnConnect;
    public event EventHandler<AsyncSocketConnectionEventArgs> OnClose;
    public event EventHandler<AsyncSocketReceiveEventArgs> OnReceive;
    public event EventHandler<AsyncSocketSendEventArgs> OnSend;
    public event EventHandler<AsyncSocketErrorEventArgs> OnError;

    public AdvancedAsyncSocketClient() : this(null)
    {
    }

    public AdvancedAsyncSocketClient(byte[] endPacket)
    {
      Id = Interlocked.Increment(ref s_NextId);
      // A null end packet becomes an empty array, which means no trailer is written or expected.
      // The rest of the class reads EndPacket.Length with no null check.
      EndPacket = endPacket ?? new byte[0];
    }

    /// <summary>
    /// Wraps a socket the server accepted. Call Receive to start reading.
    /// </summary>
    public AdvancedAsyncSocketClient(Socket socket, byte[] endPacket) : this(endPacket)
    {
      m_Socket = socket;
      m_Socket.NoDelay = true;
      RemoteEndPoint = socket.RemoteEndPoint;
    }

    public void Connect(string host, int port)
    {
      if (m_Socket != null)
      {
        RaiseError(new InvalidOperationException("socket already connected"));
        return;
      }
      // This returns at once. Success later shows up as OnConnect and failure as OnError, both on
      // a background thread.
      Task.Run(() => ConnectAsync(host, port));
    }

    private async Task ConnectAsync(string host, int port)
    {
      Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
      socket.NoDelay = true;
      try
      {
        IPAddress address;
        if (IPAddress.TryParse(host, out address))
          await socket.ConnectAsync(new IPEndPoint(address, port)).ConfigureAwait(false);
        else
          await socket.ConnectAsync(host, port).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        socket.Dispose();
        RaiseError(ex);
        return;
      }
      // m_Socket must be set before Receive is called, because Receive does nothing while it is
      // null.
      m_Socket = socket;
      RemoteEndPoint = socket.RemoteEndPoint;
      Receive();
    }

    public void Receive()
    {
      if (m_Socket == null || Interlocked.Exchange(ref m_Receiving, 1) == 1)
        return;
      Task.Run(ReceiveLoop);
      // OnConnect is raised after the loop is queued, so OnReceive handlers may run before or
      // alongside the OnConnect handlers.
      EventHandler<AsyncSocketConnectionEventArgs> handler = OnConnect;
      if (handler != null)
        handler(this, new AsyncSocketConnectionEventArgs(this));
    }

    private async Task ReceiveLoop()
    {
      byte[] buffer = new byte[64 * 1024];
      int filled = 0;
      try
      {
        // Close makes the pending ReceiveAsync throw. This check also ends the loop if Close came
        // between two reads.
        while (m_Closed == 0)
        {
          if (filled == buffer.Length)
            Array.Resize(ref buffer, buffer.Length * 2);
          int read = await m_Socket.ReceiveAsync(new ArraySegment<byte>(buffer, filled, buffer.Length - filled), SocketFlags.None).ConfigureAwait(false);
          if (read <= 0)
            break;
          filled += read;

          int start = 0;
          while (filled - start >= HeaderSize)
          {
            int bodyLen = BitConverter.ToInt32(buffer, start + 4);
            if (bodyLen < 0 || bodyLen > MaxBodySize)
              throw new InvalidOperationException("invalid packet body length : " + bodyLen);
            int frameLen = HeaderSize + bodyLen;
            // For example, bodyLen 100 with a 2-byte EndPacket gives frameLen 108 and wireLen 110.
            // If only 60 bytes from start are buffered, the loop waits for more.
            int wireLen = frameLen + EndPacket.Length;
            if (filled - start < wireLen)
            {
              // When a frame is larger than the whole buffer, the buffer grows to at least wireLen
              // now, so the rest of the frame fits without repeated doubling.
              if (buffer.Length < wireLen)
                Array.Resize(ref buffer, Math.Max(wireLen, buffer.Length * 2));
              break;
            }
            for (int i = 0; i < EndPacket.Length; i++)
            {
              if (buffer[start + frameLen + i] != EndPacket[i])
                throw new InvalidOperationException("end packet mismatch");
            }
            // The frame is copied out because the buffer is shifted and reused afterwards. The
            // copy holds the 8-byte header and the body, never the trailer.
            byte[] frame = new byte[frameLen];
            Array.Copy(buffer, start, frame, 0, frameLen);
            start += wireLen;

            EventHandler<AsyncSocketReceiveEventArgs> handler = OnReceive;
            if (handler != null)
              handler(this, new AsyncSocketReceiveEventArgs(frameLen, frame));
          }
          if (start > 0)
          {
            Array.Copy(buffer, start, buffer, 0, filled - start);
            filled -= start;
          }
        }
      }
      catch (Exception ex)
      {
        // Failures caused by Close tearing the socket down are not reported. Only failures on a
        // connection that is still open reach OnError.
        if (m_Closed == 0)
          RaiseError(ex);
      }
      Close();
    }

    /// <summary>
    /// A null body is sent as an empty one. For example, packetId 7 with a 3-byte body gives an
    /// 11-byte frame: bytes 0-3 hold the id, bytes 4-7 hold the length 3, and bytes 8-10 hold the
    /// body.
    /// </summary>
    public bool Send(int packetId, byte[] body)
    {
      if (body == null)
        body = new byte[0];
      byte[] frame = new byte[HeaderSize + body.Length];
      Array.Copy(BitConverter.GetBytes(packetId), 0, frame, 0, 4);
      Array.Copy(BitConverter.GetBytes(body.Length), 0, frame, 4, 4);
      Array.Copy(body, 0, frame, HeaderSize, body.Length);
      return Send(frame);
    }

    public bool Send(byte[] frame)
    {
      if (!Connected)
      {
        RaiseError(new InvalidOperationException("socket not connected"));
        return false;
      }
      byte[] wire = frame;
      if (EndPacket.Length > 0)
      {
        wire = new byte[frame.Length + EndPacket.Length];
        Array.Copy(frame, wire, frame.Length);
        Array.Copy(EndPacket, 0, wire, frame.Length, EndPacket.Length);
      }
      int sent = 0;
      try
      {
        lock (m_SendLock)
        {
          // Socket.Send may write fewer bytes than asked, so the loop repeats from the current
          // offset until the whole message is out.
          while (sent < wire.Length)
            sent += m_Socket.Send(wire, sent, wire.Length - sent, SocketFlags.None);
        }
      }
      catch (Exception ex)
      {
        RaiseError(ex);
        Close();
        return false;
      }
      EventHandler<AsyncSocketSendEventArgs> handler = OnSend;
      if (handler != null)
        handler(this, new AsyncSocketSendEventArgs(sent));
      return true;
    }

    public void Close()
    {
      // Only the first caller gets past this check. That keeps the shutdown and OnClose to a
      // single run, whether Close comes from the user, from Send or from the read loop.
      if (Interlocked.Exchange(ref m_Closed, 1) == 1)
        return;
      if (m_Socket != null)
      {
        try
        {
          // Shutdown throws on a socket that is already disconnected. The exception is ignored
          // because Close still follows.
          m_Socket.Shutdown(SocketShutdown.Both);
        }
        catch (Exception)
        {
        }
        m_Socket.Close();
      }
      EventHandler<AsyncSocketConnectionEventArgs> handler = OnClose;
      if (handler != null)
        handler(this, new AsyncSocketConnectionEventArgs(this));
    }

    private void RaiseError(Exception ex)
    {
      EventHandler<AsyncSocketErrorEventArgs> handler = OnError;
      if (handler != null)
        handler(this, new AsyncSocketErrorEventArgs(ex));
    }
  }
}
