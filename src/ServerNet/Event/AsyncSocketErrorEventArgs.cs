/*
 * Event data wrapping the exception from a socket operation, fixed at construction.
 */
using System;

namespace ServerNet.Event
{
  public class AsyncSocketErrorEventArgs : EventArgs
  {
    public Exception AsyncSocketException
    {
      get; private set;
    }

    public AsyncSocketErrorEventArgs(Exception exception)
    {
      AsyncSocketException = exception;
    }
  }
}
