/// <summary>
/// 장비 강화 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_ItemUpGrade : CTutorialNpcStep
{
    public CTutorial_ItemUpGrade() : base(Common.eTutorial.ItemEnchant, 2, "CGUITutorialWin")
    {
    }
}
