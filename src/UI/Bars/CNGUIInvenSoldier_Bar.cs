using UnityEngine;

/// <summary>
/// A soldier slot of the soldier inventory and the friend's soldier list.
/// </summary>
public class CNGUIInvenSoldier_Bar : MonoBehaviour
{
    public CSoldierDataBase MemSoldierData;
    public int MemNumber;
    public long MemFriendSoldierPK;

    public void SetData(CSoldierDataBase data_, UIEventListener.VoidDelegate delegate_, int number_)
    {
        MemSoldierData = data_;
        MemNumber = number_;
        gameObject.SetActive(true);
        UIEventListener.Get(gameObject).onClick = delegate_;
        // The inventory's lists read a pressed slot as its bar (its soldier and number).
        UIEventListener.Get(gameObject).parameter = this;
    }

    public void SetFriendSoldierData(long soldierPK_, UIEventListener.VoidDelegate delegate_, long selectPK_)
    {
        MemFriendSoldierPK = soldierPK_;
        gameObject.SetActive(true);
        UIEventListener.Get(gameObject).onClick = delegate_;
        UIEventListener.Get(gameObject).parameter = soldierPK_;
        Transform select = transform.FindChild("Select");
        if (select != null)
        {
            select.gameObject.SetActive(soldierPK_ == selectPK_);
        }
    }

    /// <summary>
    /// An empty slot: no soldier, the press still reaches the list.
    /// </summary>
    public void HideIcon(UIEventListener.VoidDelegate delegate_)
    {
        MemSoldierData = null;
        MemFriendSoldierPK = 0;
        UIEventListener.Get(gameObject).onClick = delegate_;
        UIEventListener.Get(gameObject).parameter = null;
    }
}
