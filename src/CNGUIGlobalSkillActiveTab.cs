/*
 * Builds the active global-skill tab, where two tab toggles switch between two panels and each
 * panel holds four rows of four skill icons. SetObj creates one CGlobalSkillActive per panel, and
 * each of those wires four stActiveSkillIcon rows whose clicks all go to SkillDelegate. TabSetting
 * refills icon textures, lock marks and selection checks from COtherXMLParser and
 * CGlobalSkillManager, and it runs on SetActive and on every tab click. TabSelet is shared by
 * TabSetting and SkillDelegate, so the popup learns which tab the clicked skill belongs to.
 */
using UnityEngine;

/// <summary>
/// One row of four skill icons whose arrays are parallel: index i in each array describes the same
/// icon. The rows are held in an array, so calls on an element update the stored struct.
/// </summary>
public struct stActiveSkillIcon
{
    UITexture[] Icon;
    UISprite[] Lock;
    UISprite[] Select;
    CGlobalSkillData[] SkillData;

    /// <summary>
    /// Must run before SetLock, SetSelect or SetData, because it allocates the arrays. It finds
    /// IconSkill_01 to IconSkill_04 under obj_, then each icon's Lock_Img and Check sprites, and
    /// gives every icon the same click delegate.
    /// </summary>
    public void SetObj(GameObject obj_, UIEventListener.VoidDelegate Delegate)
    {
        Icon = new UITexture[4];
        Lock = new UISprite[4];
        Select = new UISprite[4];
        SkillData = new CGlobalSkillData[4];
        for (int i = 0; i < Icon.Length; i++)
        {
            Icon[i] = obj_.transform.FindChild("IconSkill_0" + (i + 1)).GetComponent<UITexture>();
            Lock[i] = Icon[i].transform.FindChild("Lock_Img").GetComponent<UISprite>();
            Select[i] = Icon[i].transform.FindChild("Check").GetComponent<UISprite>();
            UIEventListener.Get(Icon[i].gameObject).onClick = Delegate;
        }
    }
    public void SetLock(bool state, int index)
    {
        Lock[index].gameObject.SetActive(state);
    }
    public void SetSelect(bool state,int index)
    {
        Select[index].gameObject.SetActive(state);
    }
    /// <summary>
    /// type picks the skill group, and slots 1 to 4 are read from it. State 2 hides the lock and
    /// any other state shows it. Checks are cleared first and then shown when the skill ID matches
    /// the tab's pair of MemSelectGlobalSkill slots: 0 and 1 for tab 0, 2 and 3 for tab 1. Any
    /// other tab leaves every check off.
    /// </summary>
    public void SetData(int type,int tab)
    {
        for(int i = 0; i < SkillData.Length; i++)
        {
            SkillData[i] = CSingleton<COtherXMLParser>.GetInst.GetGlobalSkillData(type, i + 1);
            Icon[i].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(SkillData[i].Code).SkillIcon;
            if (SkillData[i].State == 2)
            {
                Lock[i].gameObject.SetActive(false);
            }
            else
            {
                Lock[i].gameObject.SetActive(true);
            }
            Select[i].gameObject.SetActive(false);
            if (tab == 0)
            {
                if (CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[0] == SkillData[i].ID || CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[1] == SkillData[i].ID)
                {
                    Select[i].gameObject.SetActive(true);
                }
            }
            else if(tab == 1)
            {
                if (CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[2] == SkillData[i].ID || CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[3] == SkillData[i].ID)
                {
                    Select[i].gameObject.SetActive(true);
                }
            }
            // The click parameter carries the skill ID, which SkillDelegate reads back.
            UIEventListener.Get(Icon[i].gameObject).parameter = SkillData[i].ID;
        }
    }
}
public class CGlobalSkillActive
{
    public GameObject MemObj;
    public UILabel[] MemTypeText = new UILabel[4];
    public stActiveSkillIcon[] MemSkillIcon = new stActiveSkillIcon[4];

    /// <summary>
    /// type is the index of the tab that owns this panel and is passed on as the tab. Row i uses
    /// Grid/0{i+1}_Skill and its Name/Name_Text label, and the labels get strings 311 to 314 in
    /// order.
    /// </summary>
    public void SetObj(GameObject obj_,int type,UIEventListener.VoidDelegate Delegate)
    {
        MemObj = obj_;
        for (int i = 0; i < MemTypeText.Length; i++)
        {
            MemTypeText[i] = MemObj.transform.FindChild("Grid/0" + (i + 1) + "_Skill/Name/Name_Text").GetComponent<UILabel>();
            MemSkillIcon[i] = new stActiveSkillIcon();
            MemSkillIcon[i].SetObj(MemObj.transform.FindChild("Grid/0" + (i + 1) + "_Skill").gameObject, Delegate);
        }
        MemTypeText[0].text = CSingleton<CStringManager>.GetInst.GetString(311);
        MemTypeText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(311);
        MemTypeText[1].text = CSingleton<CStringManager>.GetInst.GetString(312);
        MemTypeText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(312);
        MemTypeText[2].text = CSingleton<CStringManager>.GetInst.GetString(313);
        MemTypeText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(313);
        MemTypeText[3].text = CSingleton<CStringManager>.GetInst.GetString(314);
        MemTypeText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(314);

        SetData(type);
    }
    /// <summary>
    /// Row index i is passed as the skill group and type_ as the tab. For example, row 2 on tab 1
    /// reads GetGlobalSkillData(2, 1..4) and tests selection slots 2 and 3.
    /// </summary>
    public void SetData(int type_)
    {
        for (int i = 0; i < MemSkillIcon.Length; i++)
        {
            MemSkillIcon[i].SetData(i, type_);
        }
    }
}
public class CNGUIGlobalSkillActiveTab : IGlobalSkillTab
{
    //별칭 기준으로 설명
    //탭 이름
    //종류
    //아이콘
    //잠금 , 해제 표시
    UILabel[] MemTabText = new UILabel[2];
    UIToggle[] MemTab = new UIToggle[2];
    /// <summary>
    /// Index of the current tab. It starts at 0, so the first SetActive shows panel Type_01.
    /// </summary>
    int TabSelet;

    CGlobalSkillActive[] MemActive = new CGlobalSkillActive[2];

    /// <summary>
    /// Panel i comes from Type_0{i+1} and is kept both as MemActive[i] and as MemTypeObj[i], which
    /// TabSetting toggles. Tab toggle i is Grid/Tap{i}, and its click parameter is i.
    /// </summary>
    public override void SetObj(GameObject obj_)
    {
        base.SetObj(obj_);
        
        for (int i = 0; i < MemActive.Length; i++)
        {
            MemActive[i] = new CGlobalSkillActive();
            MemActive[i].SetObj(MemObj.transform.FindChild("Type_0" + (i + 1)).gameObject, i, SkillDelegate);

            MemTypeObj[i] = MemObj.transform.FindChild("Type_0" + (i + 1)).gameObject;
        }

        for (int i = 0; i < MemTab.Length; i++)
        {
            MemTab[i] = MemObj.transform.FindChild("Grid/Tap" + i).GetComponent<UIToggle>();
            UIEventListener.Get(MemTab[i].gameObject).parameter = i;
            UIEventListener.Get(MemTab[i].gameObject).onClick = TabDeleate;
            MemTabText[i] = MemTab[i].transform.FindChild("Label").GetComponent<UILabel>();
        }
        MemTabText[0].text = CSingleton<CStringManager>.GetInst.GetString(309);
        MemTabText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(309);
        MemTabText[1].text = CSingleton<CStringManager>.GetInst.GetString(310);
        MemTabText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(310);
    }

    public override void SetActive(bool state)
    {
        // Runs before base.SetActive so icons and checks reflect current data before the tab is
        // shown.
        TabSetting();
        base.SetActive(state);
    }
    void TabDeleate(GameObject obj_,object data_)
    {
        TabSelet = (int)data_;

        TabSetting();
    }
    /// <summary>
    /// Passes 1 as the popup's first argument, with the skill ID and whether the icon's lock is
    /// shown, then whether its check is shown together with the current tab. activeInHierarchy is
    /// true only when the child and all its parents are active.
    /// </summary>
    void SkillDelegate(GameObject obj_, object data_)
    {
        // { 리뉴얼2
        (INGUIWinMgr.GetInst.MemPopupList["CNGUIGlobalSkillPopup"] as CNGUIGlobalSkillPopup).SetData(1, (uint)data_, obj_.transform.FindChild("Lock_Img").gameObject.activeInHierarchy);
        Debug.Log("스킬 아이디2 = " + (uint)data_);
        (INGUIWinMgr.GetInst.MemPopupList["CNGUIGlobalSkillPopup"] as CNGUIGlobalSkillPopup).SetSelet(obj_.transform.FindChild("Check").gameObject.activeInHierarchy, TabSelet);

        INGUIWinMgr.GetInst.OpenWindow("CNGUIGlobalSkillPopup");
        // } 리뉴얼2 - 끝
    }
    /// <summary>
    /// Shows the chosen panel, hides the other one, recolours the tab labels and refreshes only the
    /// visible panel. A TabSelet other than 0 or 1 changes nothing.
    /// </summary>
    void TabSetting()
    {
        switch (TabSelet)
        {
            case 0:
                {
                    MemTypeObj[0].SetActive(true);
                    MemTypeObj[1].SetActive(false);

                    MemTabText[0].color = Common.Define.TabBasicColor;
                    MemTabText[1].color = Common.Define.TabGrayColor;

                    MemActive[0].SetData(0);
                } break;
            case 1:
                {
                    MemTypeObj[1].SetActive(true);
                    MemTypeObj[0].SetActive(false);

                    MemTabText[1].color = Common.Define.TabBasicColor;
                    MemTabText[0].color = Common.Define.TabGrayColor;

                    MemActive[1].SetData(1);
                } break;
        }
    }
}
