namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event visibility. Determines whether an event is shown to players.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary> The event is not shown to players (this is the default). </summary>
        Hidden = 1,

        /// <summary> The event is shown to players.</summary>
        Revealed = 2
    }
}
