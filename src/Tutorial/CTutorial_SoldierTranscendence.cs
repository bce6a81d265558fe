/// <summary>
/// 용병 초월 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_SoldierTranscendence : CTutorialNpcStep
{
    public CTutorial_SoldierTranscendence() : base(Common.eTutorial.SoldierTranscendence, 2, "CGUITutorialWin")
    {
    }
}
