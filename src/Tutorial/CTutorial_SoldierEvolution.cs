/// <summary>
/// 용병 진화 튜토리얼 (7 stages).
/// </summary>
public class CTutorial_SoldierEvolution : CTutorialNpcStep
{
    public CTutorial_SoldierEvolution() : base(Common.eTutorial.SoldierEvolution, 7, "CGUITutorialWin")
    {
    }
}
