namespace Common
{
    /// <summary>
    /// Star ranks of the growth stages: awakening at 6 (evolveRank6), transcendence at 7 (rank 7 takes
    /// rank 6 material), then mastery; Max is past the last rank.
    /// </summary>
    public enum eSoldierRank
    {
        Rairity_Mutation = 5,
        Rairity_Awakening = 6,
        Rairity_Transcendence = 7,
        Rairity_Mastery = 8,
        Rairity_Max = 9,
    }
}
