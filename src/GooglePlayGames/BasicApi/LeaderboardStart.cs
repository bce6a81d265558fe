namespace GooglePlayGames.BasicApi
{
    ///<summary>Defines where the leaderboard data collection should start from</summary>
    public enum LeaderboardStart
    {
        ///<summary>
        /// <para>
        /// Load players at the top of the leaderboard. This option is useful when loading
        /// social leaderboards, since all of the "top players" will be your friends.
        /// </para>
        /// Maps to Native ScoreStart.TopScores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Load players centered around the current player. This option is not useful when
        /// loading social leaderboards, unless your app has enough friends using it to fill
        /// all the available leaderboard entry slots.
        /// Maps to Native ScoreStart.PlayerCentered.
        /// </summary>
        PlayerCentered = 2,
    }
}
