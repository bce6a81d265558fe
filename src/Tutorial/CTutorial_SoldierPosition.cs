/// <summary>
/// 두번째 부대 배치 설명 튜토리얼 (11 stages).
/// </summary>
public class CTutorial_SoldierPosition : CTutorialNpcStep
{
    public CTutorial_SoldierPosition() : base(Common.eTutorial.SoldierFormation_Two, 11, "CGUITutorialWin")
    {
    }
}
