/*
 * Socket server whose client factory wraps a given socket as an AdvancedAsyncSocketClient and
 * hands it the current EndPacket array reference.
 */
using System.Net.Sockets;

namespace ServerNet.Impl
{
  public class AdvancedAsyncSocketServer : DefaultAsyncSocketServer
  {
    public byte[] EndPacket { get; set; }

    public AdvancedAsyncSocketServer(int port, byte[] endPacket) : base(port)
    {
      EndPacket = endPacket;
    }

    protected override IAsyncSocketClient NewAsyncSocketClient(Socket client)
    {
      return new AdvancedAsyncSocketClient(client, EndPacket);
    }
  }
}
