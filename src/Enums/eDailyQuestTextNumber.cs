namespace Common
{
    /// <summary>
    /// Sort/text number of daily quests.
    /// </summary>
    public enum eDailyQuestTextNumber
    {
        DateQuest,
    }
}
