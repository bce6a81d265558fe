namespace Common
{
    /// <summary>
    /// Help image pages.
    /// </summary>
    public enum eGUIHelpUiType
    {
        FriendInvite,
    }
}
