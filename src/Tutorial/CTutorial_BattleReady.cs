/// <summary>
/// 부대 배치 설명 튜토리얼 (3 stages).
/// </summary>
public class CTutorial_BattleReady : CTutorialNpcStep
{
    public CTutorial_BattleReady() : base(Common.eTutorial.SoldierFormation_One, 3, "CGUITutorialWin")
    {
    }
}
