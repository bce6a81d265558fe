using UnityEngine;

/// <summary>
/// One line of the chat list.
/// </summary>
public class CGUIChatItemList : MonoBehaviour
{
    public int MemIndex;
    public Common.sChatting MemChat;

    public void SetData(int index_, Common.sChatting chat_)
    {
        MemIndex = index_;
        MemChat = chat_;
    }
}
