using UnityEngine;

/// <summary>
/// One line of the chat list (a row of its scroll views, so it carries the row base they number):
/// the writer's name and the line's text on its labels.
/// </summary>
public class CGUIChatItemList : cUIScrollListBase
{
    public int MemIndex;
    public Common.sChatting MemChat;

    public void SetData(int index_, Common.sChatting chat_)
    {
        MemIndex = index_;
        MemChat = chat_;
        transform.FindChild("Name").GetComponent<UILabel>().text = chat_.MemName;
        transform.FindChild("Text").GetComponent<UILabel>().text = chat_.MemText + chat_.MemWhatorwhere + chat_.MemGain;
    }
}
