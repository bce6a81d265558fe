/// <summary>
/// Quest reward kind (quest data m_Type); NULL names none.
/// </summary>
public enum eQuestRewardType
{
    NULL,
    Gold,
    Honor,
    Carat,
    Exp,
    MailReward,
    Item1,
    Item2,
    Key,
}
