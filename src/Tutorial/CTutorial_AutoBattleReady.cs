/// <summary>
/// 자동전투 준비 튜토리얼 (3 stages).
/// </summary>
public class CTutorial_AutoBattleReady : CTutorialNpcStep
{
    public CTutorial_AutoBattleReady() : base(Common.eTutorial.Auto_BattleReady, 3, "CGUITutorialWin")
    {
    }
}
