using UnityEngine;

/// <summary>
/// A friend in the friend list: the info and honour buttons carry the friend's number, the delete
/// button the row's place in the list (the window's delete looks the friend up by it).
/// </summary>
public class CGUIFriendBar : cUIScrollListBase
{
    public long MemFriendPK;

    public void SetData(long friendPK_, UIEventListener.VoidDelegate delete_, UIEventListener.VoidDelegate info_, UIEventListener.VoidDelegate honor_)
    {
        MemFriendPK = friendPK_;
        Bind("DeleteBtn", delete_, ListItem.Index);
        Bind("InfoBtn", info_, MemFriendPK);
        Bind("HonorBtn", honor_, MemFriendPK);
    }

    private void Bind(string child_, UIEventListener.VoidDelegate delegate_, object parameter_)
    {
        Transform btn = transform.FindChild(child_);
        if (btn != null)
        {
            UIEventListener.Get(btn.gameObject).onClick = delegate_;
            UIEventListener.Get(btn.gameObject).parameter = parameter_;
        }
    }
}
