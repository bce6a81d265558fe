namespace Common
{
    /// <summary>
    /// Chat window open mode, boxed into CGUIChatting.MemData (1 parks the window off screen, so
    /// the chat page that really opens is 0).
    /// </summary>
    public enum eChatPanel
    {
        ChatPage = 0,
    }
}
