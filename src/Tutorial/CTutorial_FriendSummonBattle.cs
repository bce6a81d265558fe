/// <summary>
/// 우정용병 소환 연출 튜토리얼 (3 stages).
/// </summary>
public class CTutorial_FriendSummonBattle : CTutorialNpcStep
{
    public CTutorial_FriendSummonBattle() : base(Common.eTutorial.Battle_FriendSummon, 3, "CGUIBattleTutorialWin")
    {
    }
}
