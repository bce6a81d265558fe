namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Match delegate for a callback with the updates to a match.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
