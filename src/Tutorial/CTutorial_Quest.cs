/// <summary>
/// 일일 퀘스트 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_Quest : CTutorialNpcStep
{
    public CTutorial_Quest() : base(Common.eTutorial.Quest, 2, "CGUITutorialWin")
    {
    }
}
