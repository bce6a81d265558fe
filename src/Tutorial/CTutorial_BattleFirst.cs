/// <summary>
/// 첫 전투화면 튜토리얼 (8 stages).
/// </summary>
public class CTutorial_BattleFirst : CTutorialNpcStep
{
    public CTutorial_BattleFirst() : base(Common.eTutorial.Battle, 8, "CGUIBattleTutorialWin")
    {
    }
}
