namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Handles notifications about discovered endpoints.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// An endpoint was found.
        /// </summary>
        /// <remarks>
        /// An {@link EndpointDetails} object will be provided.
        /// </remarks>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// We lost sight of an endpoint.
        /// </summary>
        /// <remarks>
        /// The endpoint's ID will be provided.
        /// </remarks>
        void OnEndpointLost(string lostEndpointId);
    }
}
