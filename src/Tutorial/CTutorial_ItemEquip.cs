/// <summary>
/// 장비 장착 튜토리얼 (10 stages).
/// </summary>
public class CTutorial_ItemEquip : CTutorialNpcStep
{
    public CTutorial_ItemEquip() : base(Common.eTutorial.ItemEquip, 10, "CGUITutorialWin")
    {
    }
}
