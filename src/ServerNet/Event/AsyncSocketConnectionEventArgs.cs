/*
 * Connection event data: each constructor sets only the client or only the server property and
 * leaves the other null, so handlers check which one is set.
 */
using System;

namespace ServerNet.Event
{
  public class AsyncSocketConnectionEventArgs : EventArgs
  {
    public IAsyncSocketClient ClientSocket
    {
      get; private set;
    }

    public IAsyncSocketServer ServerSocket
    {
      get; private set;
    }

    public AsyncSocketConnectionEventArgs(IAsyncSocketClient client)
    {
      ClientSocket = client;
    }

    public AsyncSocketConnectionEventArgs(IAsyncSocketServer server)
    {
      ServerSocket = server;
    }
  }
}
