using UnityEngine;

/// <summary>
/// One line of the chat list (a row of its scroll views, so it carries the row base they number).
/// </summary>
public class CGUIChatItemList : cUIScrollListBase
{
    public int MemIndex;
    public Common.sChatting MemChat;

    public void SetData(int index_, Common.sChatting chat_)
    {
        MemIndex = index_;
        MemChat = chat_;
    }
}
