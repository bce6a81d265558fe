/// <summary>
/// 자동전투 결과창 튜토리얼 (3 stages).
/// </summary>
public class CTutorial_AutoBattle : CTutorialNpcStep
{
    public CTutorial_AutoBattle() : base(Common.eTutorial.Auto_Battle, 3, "CGUIBattleTutorialWin")
    {
    }
}
