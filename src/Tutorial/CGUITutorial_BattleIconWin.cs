using UnityEngine;

/// <summary>
/// 전투 튜토리얼 버튼창: copies of the battle buttons (three skills, three normal attacks, fast,
/// friend) laid over the battle screen, each bound to the battle control's own handler, and the
/// block background that leaves only the button of the step open.
/// </summary>
public class CGUITutorial_BattleIconWin
{
    GameObject MemWin;
    GameObject[] MemSkillBtn = new GameObject[3];
    GameObject[] MemNormalAtkBtn = new GameObject[3];
    GameObject MemFastBtn;
    GameObject MemFriendBtn;
    GameObject[] MemBlockBg = new GameObject[3];
    GameObject MemFinger;
    float MemFingerTime;

    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        for (int i = 0; i < 3; i++)
        {
            MemSkillBtn[i] = MemWin.transform.FindChild("SkillBtn" + i).gameObject;
            MemNormalAtkBtn[i] = MemWin.transform.FindChild("NormalAtkBtn" + i).gameObject;
            MemBlockBg[i] = MemWin.transform.FindChild("BlockBg" + i).gameObject;
        }
        MemFastBtn = MemWin.transform.FindChild("FastBtn").gameObject;
        MemFriendBtn = MemWin.transform.FindChild("FriendBtn").gameObject;
        MemFinger = MemWin.transform.FindChild("Finger").gameObject;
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

    /// <summary>
    /// Blinks the finger pointing at the open button, about twice a second.
    /// </summary>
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

    public void SkillBtnSetting(UIEventListener.VoidDelegate btn_, int numberone_)
    {
        if (MemWin != null)
            UIEventListener.Get(MemSkillBtn[numberone_]).onClick = btn_;
    }

    public void SkillBtnParameter_Setting(SkillInput data_, int numberone_)
    {
        if (MemWin != null)
            UIEventListener.Get(MemSkillBtn[numberone_]).parameter = data_;
    }

    public void NormalAtkBtn_Setting(UIEventListener.VoidDelegate btn_, int number_)
    {
        if (MemWin != null)
            UIEventListener.Get(MemNormalAtkBtn[number_]).onClick = btn_;
    }

    public void NormalAtkBtnParameter_Setting(object data_, int number_)
    {
        if (MemWin != null)
            UIEventListener.Get(MemNormalAtkBtn[number_]).parameter = data_;
    }

    public void FastBtn_Setting(UIEventListener.VoidDelegate btn_)
    {
        if (MemWin != null)
            UIEventListener.Get(MemFastBtn).onClick = btn_;
    }

    public void FriendBtn_Setting(UIEventListener.VoidDelegate btn_)
    {
        if (MemWin != null)
            UIEventListener.Get(MemFriendBtn).onClick = btn_;
    }

    /// <summary>
    /// Shows only the button of the step: 1 to 3 a normal attack, 4 to 6 a skill, 7 fast, 8
    /// friend; any other number hides them all.
    /// </summary>
    public void UIRenew(int processnumber_)
    {
        for (int i = 0; i < 3; i++)
        {
            MemNormalAtkBtn[i].SetActive(processnumber_ == i + 1);
            MemSkillBtn[i].SetActive(processnumber_ == i + 4);
        }
        MemFastBtn.SetActive(processnumber_ == 7);
        MemFriendBtn.SetActive(processnumber_ == 8);
        MemFinger.SetActive(processnumber_ >= 1 && processnumber_ <= 8);
    }

    /// <summary>
    /// Block background 1 to 3; 0 takes them away.
    /// </summary>
    public void BlockBg_UIRenew(int number_)
    {
        for (int i = 0; i < MemBlockBg.Length; i++)
        {
            MemBlockBg[i].SetActive(number_ == i + 1);
        }
    }
}
