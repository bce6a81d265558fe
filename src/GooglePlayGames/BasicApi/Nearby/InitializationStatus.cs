namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Status codes to be returned by the client initializer.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Operation has been successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The user needs to update their Nearby Connections package.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// An internal error has occurred.
        /// </summary>
        InternalError = 2
    }
}
