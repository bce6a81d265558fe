/// <summary>
/// 캐릭터 강화 튜토리얼 (3 stages).
/// </summary>
public class CTutorial_SoldierUpGrade : CTutorialNpcStep
{
    public CTutorial_SoldierUpGrade() : base(Common.eTutorial.SoldierUpGrade, 3, "CGUITutorialWin")
    {
    }
}
