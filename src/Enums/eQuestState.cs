/// <summary>
/// Quest progress state as the server sends it.
/// </summary>
public enum eQuestState
{
    InProgress,
    SatisfyCondition,
    RewardComplete,
}
