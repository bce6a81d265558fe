using UnityEngine;

/// <summary>
/// A soldier slot in a formation screen's soldier list: keeps the soldier it shows and calls the
/// screen's handler with its state when pressed.
/// </summary>
public class CGUIBattleReadyBar : MonoBehaviour
{
    public CSoldierDataBase MemSoldierData;
    public long MemSoldierPK;
    public Common.eFormationSlot MemFormationSlot;
    private System.Action<GameObject, bool> MemDelegate;

    public void SetData(long soldierPK_, System.Action<GameObject, bool> delegate_, Common.eFormationSlot slot_)
    {
        MemSoldierPK = soldierPK_;
        MemSoldierData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(soldierPK_);
        Bind(delegate_, slot_);
    }

    public void ArenaSetData(CSoldierDataBase data_, System.Action<GameObject, bool> delegate_, Common.eFormationSlot slot_)
    {
        MemSoldierData = data_;
        MemSoldierPK = data_ != null ? data_.MemServerId : 0;
        Bind(delegate_, slot_);
    }

    private void Bind(System.Action<GameObject, bool> delegate_, Common.eFormationSlot slot_)
    {
        MemDelegate = delegate_;
        MemFormationSlot = slot_;
        UIEventListener.Get(gameObject).onClick = Click;
    }

    private void Click(GameObject obj_, object data_)
    {
        if (MemDelegate != null)
        {
            MemDelegate(gameObject, MemSoldierData != null);
        }
    }
}
