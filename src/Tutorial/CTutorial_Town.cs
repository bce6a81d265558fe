/// <summary>
/// 타운 매니지먼트 튜토리얼 (5 stages).
/// </summary>
public class CTutorial_Town : CTutorialNpcStep
{
    public CTutorial_Town() : base(Common.eTutorial.Town, 5, "CGUITowntutorialWin")
    {
    }
}
