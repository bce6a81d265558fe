/*
 * Runs a TCP listener and passes each accepted connection to a client object that it tracks. Start
 * binds and listens, then a background accept loop wraps each socket through NewAsyncSocketClient,
 * records it, raises OnAccept and only then starts the client's receive loop. Stop ends that loop
 * by clearing m_Listener and closing the listener, and then closes every tracked client.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ServerNet.Event;

namespace ServerNet.Impl
{
  /// <summary>
  /// Listens on a TCP port (loopback unless Address is set before Start), wraps each accepted
  /// socket with NewAsyncSocketClient, raises OnAccept and then starts that client's receive loop.
  /// </summary>
  public class DefaultAsyncSocketServer : IAsyncSocketServer
  {
    private Socket m_Listener;
    private readonly List<IAsyncSocketClient> m_Clients = new List<IAsyncSocketClient>();

    public int Port { get; private set; }
    public IPAddress Address { get; set; }
    public bool IsRunning { get { return m_Listener != null; } }

    public event EventHandler<AsyncSocketAcceptEventArgs> OnAccept;
    public event EventHandler<AsyncSocketConnectionEventArgs> OnStart;
    public event EventHandler<AsyncSocketConnectionEventArgs> OnClose;
    public event EventHandler<AsyncSocketErrorEventArgs> OnError;

    public DefaultAsyncSocketServer(int port)
    {
      Port = port;
      Address = IPAddress.Loopback;
    }

    /// <summary>The connections accepted and not yet closed.</summary>
    public IAsyncSocketClient[] Clients
    {
      // This returns a copy taken under the lock, so callers can iterate over it while clients
      // leave the list as they close.
      get { lock (m_Clients) return m_Clients.ToArray(); }
    }

    /// <summary>
    /// The default client expects no EndPacket. An override decides the framing for every accepted
    /// connection.
    /// </summary>
    protected virtual IAsyncSocketClient NewAsyncSocketClient(Socket client)
    {
      return new AdvancedAsyncSocketClient(client, null);
    }

    public void Start()
    {
      if (m_Listener != null)
        return;
      Socket listener = new Socket(Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
      try
      {
        listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        listener.Bind(new IPEndPoint(Address, Port));
        listener.Listen(100);
      }
      catch (Exception ex)
      {
        listener.Dispose();
        RaiseError(ex);
        return;
      }
      m_Listener = listener;
      // The bound port is read back, so a Port of 0 is replaced by the port the system chose.
      Port = ((IPEndPoint)listener.LocalEndPoint).Port;
      EventHandler<AsyncSocketConnectionEventArgs> handler = OnStart;
      if (handler != null)
        handler(this, new AsyncSocketConnectionEventArgs(this));
      Task.Run(() => AcceptLoop(listener));
    }

    private async Task AcceptLoop(Socket listener)
    {
      // Each loop works on the listener it was started with, and it stops once Stop clears
      // m_Listener.
      while (m_Listener == listener)
      {
        Socket socket;
        try
        {
          socket = await listener.AcceptAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
          // Stop sets m_Listener to null before closing the listener, so the accept failure that
          // follows ends the loop without an error event.
          if (m_Listener == listener)
            RaiseError(ex);
          break;
        }
        IAsyncSocketClient client = NewAsyncSocketClient(socket);
        lock (m_Clients)
          m_Clients.Add(client);
        // The client leaves the list through its own OnClose. That event fires once, whether the
        // peer, a send error or Stop closed the client.
        client.OnClose += (sender, e) =>
        {
          lock (m_Clients)
            m_Clients.Remove(client);
        };
        EventHandler<AsyncSocketAcceptEventArgs> handler = OnAccept;
        if (handler != null)
          handler(this, new AsyncSocketAcceptEventArgs(client));
        // Receive runs after OnAccept, so handlers can subscribe to OnReceive before the first
        // frame can arrive.
        client.Receive();
      }
    }

    public void Stop()
    {
      Socket listener = m_Listener;
      if (listener == null)
        return;
      m_Listener = null;
      listener.Close();
      foreach (IAsyncSocketClient client in Clients)
        client.Close();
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
