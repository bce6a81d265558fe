namespace Common
{
    /// <summary>
    /// Formation bonus direction (bonus array index; index 0 holds the main line bonus).
    /// </summary>
    public enum eTeamPosType
    {
        eTeamVerticalPos = 1,
        eTeamHorizenPos = 2,
    }
}
