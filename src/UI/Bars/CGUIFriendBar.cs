using UnityEngine;

/// <summary>
/// A friend in the friend list: delete, info and honour buttons carry the friend's number.
/// </summary>
public class CGUIFriendBar : MonoBehaviour
{
    public long MemFriendPK;

    public void SetData(long friendPK_, UIEventListener.VoidDelegate delete_, UIEventListener.VoidDelegate info_, UIEventListener.VoidDelegate honor_)
    {
        MemFriendPK = friendPK_;
        Bind("DeleteBtn", delete_);
        Bind("InfoBtn", info_);
        Bind("HonorBtn", honor_);
    }

    private void Bind(string child_, UIEventListener.VoidDelegate delegate_)
    {
        Transform btn = transform.FindChild(child_);
        if (btn != null)
        {
            UIEventListener.Get(btn.gameObject).onClick = delegate_;
            UIEventListener.Get(btn.gameObject).parameter = MemFriendPK;
        }
    }
}
