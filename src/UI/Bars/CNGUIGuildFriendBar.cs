using UnityEngine;

/// <summary>
/// A member in the guild's member list: the member's nickname and level on its labels.
/// </summary>
public class CNGUIGuildFriendBar : MonoBehaviour
{
    public CGuildMember MemData;

    public void SetData(CGuildMember data_, UIEventListener.VoidDelegate delegate_)
    {
        MemData = data_;
        transform.FindChild("Nick").GetComponent<UILabel>().text = data_.MemNickname;
        transform.FindChild("Level").GetComponent<UILabel>().text = "Lv." + data_.MemLevel;
        UIEventListener.Get(gameObject).onClick = delegate_;
        UIEventListener.Get(gameObject).parameter = data_;
    }
}
