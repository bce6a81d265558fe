namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Handles notifications about discovered messages.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// A message was received.
        /// </summary>
        /// <remarks>
        /// The endpoint id and actual message data are provided.
        /// </remarks>

        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// An endpoint has disconnected willingly.
        /// </summary>
        /// <remarks>
        /// The endpoint id of the disconnected endpoint is provided.
        /// </remarks>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
