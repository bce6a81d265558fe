namespace Common
{
    /// <summary>
    /// Window names; ToString gives the registered window key.
    /// </summary>
    public enum eWindowTitle
    {
        CGUIBattleStopWin,
        CGUIBattlereadySide,
        CGUIEventDungeonPopup,
        CGUIEventType3,
    }
}
