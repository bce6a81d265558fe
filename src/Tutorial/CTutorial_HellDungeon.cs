/// <summary>
/// 지옥의 던전 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_HellDungeon : CTutorialNpcStep
{
    public CTutorial_HellDungeon() : base(Common.eTutorial.HellDungeon, 2, "CGUITutorialWin")
    {
    }
}
