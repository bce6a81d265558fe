namespace Common
{
    /// <summary>
    /// Chat channel / message kind (CChatData.MemType, CChatManager.MemChatMode).
    /// </summary>
    public enum eChannelState
    {
        Normal,
        Guild,
        SystemNotice,
        Private,
    }
}
