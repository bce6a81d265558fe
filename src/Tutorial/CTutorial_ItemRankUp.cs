/// <summary>
/// 장비 승급 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_ItemRankUp : CTutorialNpcStep
{
    public CTutorial_ItemRankUp() : base(Common.eTutorial.ItemRankUp, 2, "CGUITutorialWin")
    {
    }
}
