using System;
using ServerNet.Event;

namespace ServerNet
{
  /// <summary>
  /// One TCP connection that carries framed messages: a 4-byte packet id, a 4-byte body length
  /// (both little-endian, as ServerManager.RecivePacket reads them), then the body. Events are
  /// raised on the socket's worker thread; a game that must handle them on its own frame queues
  /// them there.
  /// </summary>
  public interface IAsyncSocketClient
  {
    /// <summary>Number given to this connection when it was made, unique in the process.</summary>
    int Id { get; }

    bool Connected { get; }

    /// <summary>Raised once the connection is up (after Connect, or for an accepted socket when Receive starts).</summary>
    event EventHandler<AsyncSocketConnectionEventArgs> OnConnect;

    /// <summary>Raised once when the connection ends, by either side.</summary>
    event EventHandler<AsyncSocketConnectionEventArgs> OnClose;

    /// <summary>Raised for each whole message; ReceiveByte holds header and body, ReceiveByteSize its length.</summary>
    event EventHandler<AsyncSocketReceiveEventArgs> OnReceive;

    /// <summary>Raised after each message has gone out, with the byte count written.</summary>
    event EventHandler<AsyncSocketSendEventArgs> OnSend;

    event EventHandler<AsyncSocketErrorEventArgs> OnError;

    /// <summary>Starts connecting to host:port; OnConnect or OnError tells the outcome.</summary>
    void Connect(string host, int port);

    /// <summary>Starts the receive loop on an already connected socket.</summary>
    void Receive();

    /// <summary>Sends one message framed as packet id, body length, body.</summary>
    bool Send(int packetId, byte[] body);

    /// <summary>Sends bytes that already hold a whole frame (header and body).</summary>
    bool Send(byte[] frame);

    void Close();
  }
}
