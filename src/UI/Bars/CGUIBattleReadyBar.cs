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

    public void SetData(long soldierPK_, UIEventListener.BoolDelegate delegate_, Common.eFormationSlot slot_)
    {
        MemSoldierPK = soldierPK_;
        MemSoldierData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(soldierPK_);
        Bind(delegate_, slot_);
    }

    public void ArenaSetData(CSoldierDataBase data_, UIEventListener.BoolDelegate delegate_, Common.eFormationSlot slot_)
    {
        MemSoldierData = data_;
        MemSoldierPK = data_ != null ? data_.MemServerId : 0;
        Bind(delegate_, slot_);
    }

    private void Bind(UIEventListener.BoolDelegate delegate_, Common.eFormationSlot slot_)
    {
        MemFormationSlot = slot_;
        // The screen's handler takes the press (true) and the release (false) of this bar.
        UIEventListener.Get(gameObject).onPress = delegate_;
    }
}
