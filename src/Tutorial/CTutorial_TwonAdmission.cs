/// <summary>
/// 타운 매니지먼트 가입 튜토리얼 (2 stages).
/// </summary>
public class CTutorial_TwonAdmission : CTutorialNpcStep
{
    public CTutorial_TwonAdmission() : base(Common.eTutorial.TownAdmission, 2, "CGUITutorialWin")
    {
    }
}
