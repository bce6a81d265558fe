/*
 * Leaderboard collections: Public is 1 and Social is 2, and no member has 0.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2,
    }
}
