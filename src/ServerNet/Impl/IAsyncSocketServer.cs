using System;
using ServerNet.Event;

namespace ServerNet
{
  /// <summary>
  /// A listening TCP socket that hands each accepted connection on as an IAsyncSocketClient.
  /// </summary>
  public interface IAsyncSocketServer
  {
    /// <summary>The port listened on; after Start with port 0 it is the one the system chose.</summary>
    int Port { get; }

    bool IsRunning { get; }

    /// <summary>Raised for each accepted connection, before its receive loop starts, so handlers can attach first.</summary>
    event EventHandler<AsyncSocketAcceptEventArgs> OnAccept;

    /// <summary>Raised when listening starts (ServerSocket set).</summary>
    event EventHandler<AsyncSocketConnectionEventArgs> OnStart;

    /// <summary>Raised when the server stops (ServerSocket set).</summary>
    event EventHandler<AsyncSocketConnectionEventArgs> OnClose;

    event EventHandler<AsyncSocketErrorEventArgs> OnError;

    void Start();

    void Stop();
  }
}
