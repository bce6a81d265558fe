/// <summary>
/// 전투 강화 튜토리얼 (10 stages).
/// </summary>
public class CTutorial_Battle_SoldierUpGrade : CTutorialNpcStep
{
    public CTutorial_Battle_SoldierUpGrade() : base(Common.eTutorial.Battle_SoldierUpGrade, 10, "CGUITutorialWin")
    {
    }
}
