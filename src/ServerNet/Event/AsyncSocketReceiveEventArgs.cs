/*
 * Event data pairing a received byte count with a buffer array; both are stored as passed, and
 * nothing here checks that they agree.
 */
using System;

namespace ServerNet.Event
{
  public class AsyncSocketReceiveEventArgs : EventArgs
  {
    public int ReceiveByteSize
    {
      get; private set;
    }

    public byte[] ReceiveByte
    {
      get; private set;
    }

    public AsyncSocketReceiveEventArgs(int receiveByteSize, byte[] receiveByte)
    {
      ReceiveByteSize = receiveByteSize;
      ReceiveByte = receiveByte;
    }
  }
}
