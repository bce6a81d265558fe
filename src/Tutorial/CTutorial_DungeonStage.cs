/// <summary>
/// 4-4 처음 클리어시 튜토리얼 튜토리얼 (3 stages).
/// </summary>
public class CTutorial_DungeonStage : CTutorialNpcStep
{
    public CTutorial_DungeonStage() : base(Common.eTutorial.DungeonStage, 3, "CGUITutorialWin")
    {
    }
}
