using UnityEngine;

/// <summary>
/// 공성전 준비 설명창 (town tutorial window): the unit button copy bound to the siege formation's
/// own handler, and the explanation panels of each step.
/// </summary>
public class CGUITutorial_SiegeReadyWin
{
    GameObject MemWin;
    GameObject MemUnitBtn;
    GameObject[] MemSet = new GameObject[5];
    GameObject MemFinger;
    float MemFingerTime;

    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        MemUnitBtn = MemWin.transform.FindChild("UnitBtn").gameObject;
        MemFinger = MemWin.transform.FindChild("Finger").gameObject;
        for (int i = 0; i < MemSet.Length; i++)
        {
            MemSet[i] = MemWin.transform.FindChild("Set" + (i + 1)).gameObject;
        }
    }

    public void Open()
    {
        MemWin.SetActive(true);
    }

    public void Close()
    {
        if (null != MemWin)
            MemWin.SetActive(false);
    }

    public void UpDate()
    {
        if (MemWin == null || !MemWin.activeSelf)
            return;
        MemFingerTime += Time.deltaTime;
        if (MemFingerTime >= 0.5f)
        {
            MemFingerTime = 0f;
            MemFinger.SetActive(!MemFinger.activeSelf);
        }
    }

    public void UnitBtnSetting(UIEventListener.VoidDelegate btn_, object parameter_)
    {
        if (MemWin != null)
        {
            UIEventListener.Get(MemUnitBtn).onClick = btn_;
            UIEventListener.Get(MemUnitBtn).parameter = parameter_;
        }
    }

    /// <summary>
    /// Panel 1 to 5 of the step (the unit button shows with panel 2); any other number hides
    /// them.
    /// </summary>
    public void UIRenew(int number_)
    {
        for (int i = 0; i < MemSet.Length; i++)
        {
            MemSet[i].SetActive(number_ == i + 1);
        }
        MemUnitBtn.SetActive(number_ == 2);
    }
}
