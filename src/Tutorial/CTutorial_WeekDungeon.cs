/// <summary>
/// 주간 던전 튜토리얼 (4 stages).
/// </summary>
public class CTutorial_WeekDungeon : CTutorialNpcStep
{
    public CTutorial_WeekDungeon() : base(Common.eTutorial.WeekDun, 4, "CGUITutorialWin")
    {
    }
}
