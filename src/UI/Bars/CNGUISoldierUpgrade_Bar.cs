using UnityEngine;

/// <summary>
/// A soldier slot in the soldier growth screen's list; the press hands the bar itself to the
/// screen, which passes it to the open tab (reinforcement, evolution, transcendence, combine).
/// Each fill works out from the tab's picks whether the soldier may be picked now (Active); the
/// tab explains a refused press.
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

    /// <summary>The soldier to reinforce must be below its enchant maximum.</summary>
    public void SetReinforcementData(CSoldierUpgradeBarInfo data_, CGUIReinforcement tab_, UIEventListener.VoidDelegate delegate_)
    {
        CSoldierDataBase soldier = Soldier(data_);
        data_.Active = 0 < tab_.SelectPK || soldier.MemEnchant < soldier.MemMercenaryBase.MemEnchantMax;
        Bind(data_, tab_, delegate_);
    }

    /// <summary>Once a rank 6 soldier is picked, its material is the soldier of its awakening material code.</summary>
    public void SetEvolutionData(CSoldierUpgradeBarInfo data_, CGUIEvolution tab_, UIEventListener.VoidDelegate delegate_)
    {
        CSoldierDataBase main = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(tab_.SelectPK);
        data_.Active = main == null || main.MemMercenaryBase.MemRank != 6 || main.MemMercenaryBase.MemAwakeMatCode == Soldier(data_).MemMercenaryBase.MemCode;
        Bind(data_, tab_, delegate_);
    }

    /// <summary>Below transcend 5 to be picked first; the material is the same soldier, in no defence.</summary>
    public void SetTranscendenceData(CSoldierUpgradeBarInfo data_, CGUITranscendence2 tab_, UIEventListener.VoidDelegate delegate_)
    {
        CSoldierDataBase main = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(tab_.SelectPK);
        data_.Active = main == null ? Soldier(data_).MemTranscend < 5
            : !InDefence(data_) && main.MemMercenaryBase.MemCode == Soldier(data_).MemMercenaryBase.MemCode;
        Bind(data_, tab_, delegate_);
    }

    /// <summary>Two soldiers of one rank, in no defence formation, are combined.</summary>
    public void SetCombineData(CSoldierUpgradeBarInfo data_, CGUICombine tab_, UIEventListener.VoidDelegate delegate_)
    {
        CSoldierDataBase first = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(tab_.SelectPK[0]);
        data_.Active = !InDefence(data_) && (first == null
            || (tab_.SelectPK[1] == 0 && first.MemMercenaryBase.MemRank == Soldier(data_).MemMercenaryBase.MemRank));
        Bind(data_, tab_, delegate_);
    }

    private static CSoldierDataBase Soldier(CSoldierUpgradeBarInfo data_)
    {
        return CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(data_.SerPK);
    }

    private static bool InDefence(CSoldierUpgradeBarInfo data_)
    {
        return System.Array.IndexOf(CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(data_.SerPK), true) >= 0;
    }

    private void Bind(CSoldierUpgradeBarInfo data_, INGUIWin tab_, UIEventListener.VoidDelegate delegate_)
    {
        MemData = data_;
        MemTab = tab_;
        UIEventListener.Get(gameObject).onClick = delegate_;
        UIEventListener.Get(gameObject).parameter = this;
    }
}
