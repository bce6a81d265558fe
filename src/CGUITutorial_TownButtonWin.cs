/*
 * Drives the bottom button strip of the town tutorial window. Init finds these objects under the
 * given window's "TownButton" child: a three-button grid, a two-button grid, a long block, an
 * upgrade panel with its button and label, and a quick-upgrade panel with its OK button. Init has
 * to run first, because every other method reads the fields it fills. Callers then attach click
 * handlers and parameters to those buttons, and UIRenew picks which single panel of the strip is
 * shown, while Open and Close toggle the whole window.
 */
using UnityEngine;

/// <summary>
/// 타운 하단 버튼UI
/// </summary>
public class CGUITutorial_TownButtonWin
{
    /// <summary> 튜토리얼 하단 버튼UI 윈도우 GameObject </summary>
    GameObject MemWin;
    /// <summary>
    /// Root of every later lookup in Init; all other objects are found by paths relative to it.
    /// </summary>
    GameObject MemBottomBtn;
    GameObject MemGridBtnThree;
    GameObject MemGridBtnTwo;
    GameObject MemBtnLongBlock;
    GameObject MemTownUpgrade_Obj;
    UIButton MemTownUpgradeBtn;
    UILabel MemTownUpgradeText;
    GameObject MemTownQuicklyBtn_Obj;
    UIButton MemQuicklyUpgradeBtn;

    /// <summary>
    /// Both arrays hold five entries indexed 0 to 4: entries 0 to 2 come from GridBtnThree and 3 to
    /// 4 from GridBtnTwo, matching the child names "0" to "4" and "Block-0" to "Block-4".
    /// </summary>
    UISprite[] MemBtn = new UISprite[5];
    UISprite[] MemBtnBlock = new UISprite[5];

    /// <summary>
    /// Each lookup uses its result at once, so a child missing from the hierarchy makes Init throw
    /// a NullReferenceException and leaves the later fields unset.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        MemBottomBtn = MemWin.transform.FindChild("TownButton").gameObject;
        MemGridBtnThree = MemBottomBtn.transform.FindChild("GridBtnThree").gameObject;
        MemGridBtnTwo = MemBottomBtn.transform.FindChild("GridBtnTwo").gameObject;
        MemBtnLongBlock = MemBottomBtn.transform.FindChild("BtnBlock").gameObject;

        // 버튼 블럭화
        MemBtnBlock[0] = MemBottomBtn.transform.FindChild("GridBtnThree/" + "Block-" + 0).GetComponent<UISprite>();
        MemBtnBlock[1] = MemBottomBtn.transform.FindChild("GridBtnThree/" + "Block-" + 1).GetComponent<UISprite>();
        MemBtnBlock[2] = MemBottomBtn.transform.FindChild("GridBtnThree/" + "Block-" + 2).GetComponent<UISprite>();
        MemBtnBlock[3] = MemBottomBtn.transform.FindChild("GridBtnTwo/" + "Block-" + 3).GetComponent<UISprite>();
        MemBtnBlock[4] = MemBottomBtn.transform.FindChild("GridBtnTwo/" + "Block-" + 4).GetComponent<UISprite>();

        MemBtn[0] = MemBottomBtn.transform.FindChild("GridBtnThree/" + 0).GetComponent<UISprite>();
        MemBtn[1] = MemBottomBtn.transform.FindChild("GridBtnThree/" + 1).GetComponent<UISprite>();
        MemBtn[2] = MemBottomBtn.transform.FindChild("GridBtnThree/" + 2).GetComponent<UISprite>();
        MemBtn[3] = MemBottomBtn.transform.FindChild("GridBtnTwo/" + 3).GetComponent<UISprite>();
        MemBtn[4] = MemBottomBtn.transform.FindChild("GridBtnTwo/" + 4).GetComponent<UISprite>();

        // The upgrade label is looked up under the upgrade button, not under the panel.
        MemTownUpgrade_Obj = MemBottomBtn.transform.FindChild("TownUpgrade").gameObject;
        MemTownUpgradeBtn = MemTownUpgrade_Obj.transform.FindChild("TownUpgrade_OkBtn").GetComponent<UIButton>();
        MemTownUpgradeText = MemTownUpgradeBtn.transform.FindChild("Value").GetComponent<UILabel>();

        MemTownQuicklyBtn_Obj = MemBottomBtn.transform.FindChild("TownUpgrade_Quickly").gameObject;
        MemQuicklyUpgradeBtn = MemTownQuicklyBtn_Obj.transform.FindChild("OkBtn").GetComponent<UIButton>();
    }

    public void Open()
    {
        // 튜토리얼 UI 랜더
        MemWin.SetActive(true);
    }

    public void Close()
    {
        MemWin.SetActive(false);
    }

    /// <summary>
    /// number_ must be 0 to 4 or the array access throws; assigning onClick replaces any handler
    /// set before rather than adding to it.
    /// </summary>
    public void MemBtnSetting(UIEventListener.VoidDelegate btn_, int number_)
    {
        UIEventListener.Get(MemBtn[number_].gameObject).onClick = btn_;
    }

    /// <summary>
    /// The cast unboxes data_, so it must be a boxed int; anything else, including null, throws
    /// before the parameter is stored.
    /// </summary>
    public void MemBtnDataSetting(object data_, int number_)
    {
        UIEventListener.Get(MemBtn[number_].gameObject).parameter = (int)data_;
    }

    /// <summary>
    /// The parameter and the handler are stored on the same listener object, and the parameter is
    /// set before the handler.
    /// </summary>
    public void TownUpgradeBtnSetting(UIEventListener.VoidDelegate btn_, object data_)
    {
        UIEventListener.Get(MemTownUpgradeBtn.gameObject).parameter = data_;
        UIEventListener.Get(MemTownUpgradeBtn.gameObject).onClick = btn_;
    }

    public void QuicklyUpgradeBtnSetting(UIEventListener.VoidDelegate btn_)
    {
        UIEventListener.Get(MemQuicklyUpgradeBtn.gameObject).onClick = btn_;
    }
    /// <summary>
    /// 텍스트 랜더링
    /// </summary>
    /// <param name="text_">랜더링 할 텍스트</param>
    public void TownUpgradeBtnText(string text_)
    {
        MemTownUpgradeText.text = text_;
    }

    /// <summary>
    /// UI 설정 
    /// </summary>
    /// <param name="number_">UI 설정 타입</param>
    public void UIRenew(int number_)
    {
        // Each case from 1 to 6 turns on at most one of the five panels and turns off the other
        // four, so two never show at once. Case 5 hides them all, and any other number leaves the
        // current visibility unchanged.
        switch (number_)
        {
            case 1: // 버튼 두개
                MemGridBtnTwo.SetActive(true);
                MemGridBtnThree.SetActive(false);
                MemBtnLongBlock.SetActive(false);
                MemTownUpgrade_Obj.SetActive(false);
                MemTownQuicklyBtn_Obj.SetActive(false);
                break;
            case 2: // 버트 세개
                MemGridBtnTwo.SetActive(false);
                MemGridBtnThree.SetActive(true);
                MemBtnLongBlock.SetActive(false);
                MemTownUpgrade_Obj.SetActive(false);
                MemTownQuicklyBtn_Obj.SetActive(false);
                break;
            case 3: // 하단 긴 버튼으로 활성화
                MemGridBtnTwo.SetActive(false);
                MemGridBtnThree.SetActive(false);
                MemBtnLongBlock.SetActive(true);
                MemTownUpgrade_Obj.SetActive(false);
                MemTownQuicklyBtn_Obj.SetActive(false);
                break;
            case 4: // 업그레이드 활성화
                MemGridBtnTwo.SetActive(false);
                MemGridBtnThree.SetActive(false);
                MemBtnLongBlock.SetActive(false);
                MemTownUpgrade_Obj.SetActive(true);
                MemTownQuicklyBtn_Obj.SetActive(false);
                break;
            case 5: // 다 비활성화
                MemGridBtnTwo.SetActive(false);
                MemGridBtnThree.SetActive(false);
                MemBtnLongBlock.SetActive(false);
                MemTownUpgrade_Obj.SetActive(false);
                MemTownQuicklyBtn_Obj.SetActive(false);
                break;
            case 6: // 즉시 업그레이드
                MemGridBtnTwo.SetActive(false);
                MemGridBtnThree.SetActive(false);
                MemBtnLongBlock.SetActive(false);
                MemTownUpgrade_Obj.SetActive(false);
                MemTownQuicklyBtn_Obj.SetActive(true);
                break;
        }
    }

    #region BTN_BLOCK
    /// <summary>
    /// 타운 하단 버튼 색상 변경 0~1 버튼 2개, 0으로 이동, 1 버튼 3개, 1로 이동,
    /// </summary>
    void BtnBlockActive(int number_)
    {
        // For 0 or 1, blocks 2 to 4 are hidden and exactly one of blocks 0 and 1 is shown: 0 shows
        // block 1, and 1 shows block 0. Any other number hides blocks 0 and 1 and leaves 2 to 4 as
        // they were.
        if (number_ == 0 || number_ == 1)
        {
            MemBtnBlock[2].gameObject.SetActive(false);
            MemBtnBlock[3].gameObject.SetActive(false);
            MemBtnBlock[4].gameObject.SetActive(false);
            if (number_ == 0)
            {
                MemBtnBlock[0].gameObject.SetActive(false);
                MemBtnBlock[1].gameObject.SetActive(true);
            }

            else
            {
                MemBtnBlock[0].gameObject.SetActive(true);
                MemBtnBlock[1].gameObject.SetActive(false);
            }
        }

        else
        {
            MemBtnBlock[0].gameObject.SetActive(false);
            MemBtnBlock[1].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 타운 하단 버튼 블럭 전체 활성화
    /// </summary>
    void BtnBlockAii_ActiveOff()
    {
        // Turns every one of the five block sprites on.
        for (int i = 0; i < MemBtnBlock.Length; i++)
        {
            MemBtnBlock[i].gameObject.SetActive(true);
        }
    }
    #endregion
}
