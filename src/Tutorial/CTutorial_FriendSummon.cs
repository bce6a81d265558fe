/// <summary>
/// 편성에서 우정용병 선택 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_FriendSummon : CTutorialNpcStep
{
    public CTutorial_FriendSummon() : base(Common.eTutorial.SoldierFormation_FriendSummon, 2, "CGUITutorialWin")
    {
    }
}
