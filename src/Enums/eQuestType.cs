/// <summary>
/// Quest list a quest id belongs to; Max names none.
/// </summary>
public enum eQuestType
{
    StoryQuest,
    DailyQuest,
    SpecialQuest,
    Max,
}
