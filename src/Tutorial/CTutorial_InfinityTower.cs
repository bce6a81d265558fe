/// <summary>
/// 무한의 탑 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_InfinityTower : CTutorialNpcStep
{
    public CTutorial_InfinityTower() : base(Common.eTutorial.InfinityTower, 2, "CGUITutorialWin")
    {
    }
}
