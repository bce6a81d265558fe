using UnityEngine;

/// <summary>
/// A soldier slot in the soldier growth screen's list; the press hands the bar itself to the
/// screen, which passes it to the open tab (reinforcement, evolution, transcendence, combine).
/// </summary>
public class CNGUISoldierUpgrade_Bar : MonoBehaviour
{
    public CSoldierUpgradeBarInfo MemData;
    public INGUIWin MemTab;

    public void SetEmptyData()
    {
        MemData = null;
        MemTab = null;
        UIEventListener.Get(gameObject).onClick = null;
    }

    public void SetReinforcementData(CSoldierUpgradeBarInfo data_, CGUIReinforcement tab_, UIEventListener.VoidDelegate delegate_)
    {
        Bind(data_, tab_, delegate_);
    }

    public void SetEvolutionData(CSoldierUpgradeBarInfo data_, CGUIEvolution tab_, UIEventListener.VoidDelegate delegate_)
    {
        Bind(data_, tab_, delegate_);
    }

    public void SetTranscendenceData(CSoldierUpgradeBarInfo data_, CGUITranscendence2 tab_, UIEventListener.VoidDelegate delegate_)
    {
        Bind(data_, tab_, delegate_);
    }

    public void SetCombineData(CSoldierUpgradeBarInfo data_, CGUICombine tab_, UIEventListener.VoidDelegate delegate_)
    {
        Bind(data_, tab_, delegate_);
    }

    private void Bind(CSoldierUpgradeBarInfo data_, INGUIWin tab_, UIEventListener.VoidDelegate delegate_)
    {
        MemData = data_;
        MemTab = tab_;
        UIEventListener.Get(gameObject).onClick = delegate_;
        UIEventListener.Get(gameObject).parameter = this;
    }
}
