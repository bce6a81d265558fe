/// <summary>
/// 공성전 부대 배치 설명 튜토리얼 (5 stages).
/// </summary>
public class CTutorial_SiegeReady : CTutorialNpcStep
{
    public CTutorial_SiegeReady() : base(Common.eTutorial.SiegeReady, 5, "CGUITowntutorialWin")
    {
    }
}
