using UnityEngine;

/// <summary>
/// 전투 튜토리얼 결과창 설명: the explanation over the battle result, with its panels by step
/// and the button that goes on from it.
/// </summary>
public class CGUITutorial_BattleResultWin
{
    GameObject MemWin;
    GameObject MemBtn;
    GameObject[] MemSet = new GameObject[3];

    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        MemBtn = MemWin.transform.FindChild("Btn").gameObject;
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

    public void BtnSetting(UIEventListener.VoidDelegate btn_)
    {
        if (MemWin != null)
            UIEventListener.Get(MemBtn).onClick = btn_;
    }

    /// <summary>
    /// Panel 1 to 3 of the step; any other number hides them.
    /// </summary>
    public void UIRenew(int processnumber_)
    {
        for (int i = 0; i < MemSet.Length; i++)
        {
            MemSet[i].SetActive(processnumber_ == i + 1);
        }
    }
}
