/// <summary>
/// 용병 조합 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_SoldierCombine : CTutorialNpcStep
{
    public CTutorial_SoldierCombine() : base(Common.eTutorial.SoldierCombine, 2, "CGUITutorialWin")
    {
    }
}
