/// <summary>
/// 장비 합성 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_ItemMix : CTutorialNpcStep
{
    public CTutorial_ItemMix() : base(Common.eTutorial.ItemMix, 2, "CGUITutorialWin")
    {
    }
}
