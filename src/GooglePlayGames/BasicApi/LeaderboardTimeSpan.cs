namespace GooglePlayGames.BasicApi
{
    ///<summary>Defines the time span that the leaderboard should be scoped to.</summary>
    public enum LeaderboardTimeSpan
    {
        ///<summary>
        /// The data should only include scores accumulated
        /// in the past 24 hours.
        ///</summary>
        Daily = 1,

        /// <summary>
        /// The data should only include scores accumulated
        /// in the past week.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All applicable scores should be included in the data.
        /// </summary>
        AllTime = 3,
    }
}
