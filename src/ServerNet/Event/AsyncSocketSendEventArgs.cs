/*
 * Event data reporting a sent byte count, fixed at construction.
 */
using System;

namespace ServerNet.Event
{
  public class AsyncSocketSendEventArgs : EventArgs
  {
    public int SendBytes
    {
      get; private set;
    }

    public AsyncSocketSendEventArgs(int sendBytes)
    {
      SendBytes = sendBytes;
    }
  }
}
