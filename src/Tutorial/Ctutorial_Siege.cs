/// <summary>
/// 타운 공성전 튜토리얼 (3 stages).
/// </summary>
public class Ctutorial_Siege : CTutorialNpcStep
{
    public Ctutorial_Siege() : base(Common.eTutorial.Siege, 3, "CGUITowntutorialWin")
    {
    }
}
