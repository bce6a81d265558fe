using UnityEngine;

/// <summary>
/// Reinforcement result part of the soldier upgrade end popup.
/// </summary>
public class CGUIUpgradeEndPopup : INGUIWin
{
    public CSoldierDataBase MemBefore;
    public CSoldierDataBase MemResult;
    private bool MemActive;

    /// <summary>
    /// Takes the part of the end popup's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        Init();
    }

    public void SetData(CSoldierDataBase before_, CSoldierDataBase result_)
    {
        MemBefore = before_;
        MemResult = result_;
        SetActive(true);
    }

    public void SetActive(bool active_)
    {
        MemActive = active_;
        if (MemWin != null)
        {
            MemWin.SetActive(active_);
        }
    }

    public bool GetActive()
    {
        return MemActive;
    }
}
