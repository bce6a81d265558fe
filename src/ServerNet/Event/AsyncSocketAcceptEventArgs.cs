/*
 * Event data holding the accepted client socket, set only by the constructor.
 */
using System;

namespace ServerNet.Event
{
  public class AsyncSocketAcceptEventArgs : EventArgs
  {
    public IAsyncSocketClient ClientSocket
    {
      get; private set;
    }

    public AsyncSocketAcceptEventArgs(IAsyncSocketClient client)
    {
      ClientSocket = client;
    }
  }
}
