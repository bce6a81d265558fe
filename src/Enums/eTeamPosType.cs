namespace Common
{
    /// <summary>
    /// Formation bonus direction (bonus array index).
    /// </summary>
    public enum eTeamPosType
    {
        eTeamVerticalPos,
        eTeamHorizenPos,
    }
}
