using UnityEngine;

/// <summary>
/// A member in the guild's member list.
/// </summary>
public class CNGUIGuildFriendBar : MonoBehaviour
{
    public CGuildMember MemData;

    public void SetData(CGuildMember data_, UIEventListener.VoidDelegate delegate_)
    {
        MemData = data_;
        UIEventListener.Get(gameObject).onClick = delegate_;
        UIEventListener.Get(gameObject).parameter = data_;
    }
}
