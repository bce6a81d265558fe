/*
 * Builds the passive global-skill tab: four type panels, each split into a group of seven and a
 * group of five skill icons, are switched by four toggle tabs. SetData creates one
 * CGlobalSkillPassive per panel, and that class loads each icon's skill-tree entry from
 * COtherXMLParser and then locks icons by tier against the player's level. SetActive rebuilds all
 * four panels whenever the tab is shown, restores the panel kept in Memstate and syncs the toggles
 * to it. Icon clicks open the skill popup, and the reset button asks for confirmation before
 * sending a clear request to the server.
 */
using UnityEngine;

/// <summary>
/// One passive skill icon. SetObj must run before SetLock or SetData so the components exist, and
/// Data keeps the skill-tree entry so that SetLock can read its tier.
/// </summary>
public struct stPassiveSkillIcon
{
    UITexture Icon;
    UISprite Lock;
    public UILabel Level;

    public CGlobalSkillTree Data;
    public void SetObj(GameObject obj_)
    {
        Icon = obj_.GetComponent<UITexture>();
        Lock = obj_.transform.FindChild("Lock_Img").GetComponent<UISprite>();
        Level = obj_.transform.FindChild("Label").GetComponent<UILabel>();
    }
    public void SetLock(bool state)
    {
        Lock.gameObject.SetActive(state);
    }
    /// <summary>
    /// The texture comes from the skill code for the current level, where index is level minus 1,
    /// held at 0 or above. Levels 0 and 1 both use SkillCode[0], and level 3 uses SkillCode[2]. The
    /// click parameter is the entry's ID.
    /// </summary>
    public void SetData(CGlobalSkillTree data_, UIEventListener.VoidDelegate Delegate_)
    {
        Data = data_;
        int index = data_.level - 1;//기본값 :0 레벨당 1,2,3,4,5,6,7,8,9,10추가
        if (index < 0)
        {
            index = 0;
        }
        Icon.sellectTextureNum= CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(data_.SkillCode[index]).SkillIcon;
        Level.text = "Lv." + data_.level;
        UIEventListener.Get(Icon.gameObject).parameter = data_.ID;
        UIEventListener.Get(Icon.gameObject).onClick = Delegate_;
    }
}
/// <summary>
/// One passive panel: MemType_0 holds the seven icons under Skill_01 and MemType_1 the five under
/// Skill_02.
/// </summary>
public class CGlobalSkillPassive
{
    public stPassiveSkillIcon[] MemType_0 = new stPassiveSkillIcon[7];
    public stPassiveSkillIcon[] MemType_1 = new stPassiveSkillIcon[5];
    
    /// <summary>
    /// tab is the panel index and selects the data set, so icon i of group g reads
    /// GetGlobalPassiveData(tab, g, i + 1). The group headings get strings 303 and 304. The icons
    /// are structs held in arrays, so SetObj and SetData fill the elements in place. SetLock runs
    /// last because it needs each icon's Data.
    /// </summary>
    public void SetObj(GameObject obj_,int tab, UIEventListener.VoidDelegate Delegate_)
    {
        GameObject Type_0 = obj_.transform.FindChild("Skill_01").gameObject;
        GameObject Type_1 = obj_.transform.FindChild("Skill_02").gameObject;
        Type_0.transform.FindChild("Img/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(303);
        Type_0.transform.FindChild("Img/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(303);
        Type_1.transform.FindChild("Img/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(304);
        Type_1.transform.FindChild("Img/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(304);
        for (int i = 0; i < MemType_0.Length; i++)
        {
            MemType_0[i].SetObj(Type_0.transform.FindChild("IconSkill_0" + (i + 1)).gameObject);
            MemType_0[i].SetData(CSingleton<COtherXMLParser>.GetInst.GetGlobalPassiveData(tab, 0, i + 1), Delegate_);
        }
        for (int i = 0; i < MemType_1.Length; i++)
        {
            MemType_1[i].SetObj(Type_1.transform.FindChild("IconSkill_0" + (i + 1)).gameObject);
            MemType_1[i].SetData(CSingleton<COtherXMLParser>.GetInst.GetGlobalPassiveData(tab, 1, i + 1), Delegate_);
        }
        SetLock();
    }
    /// <summary>
    /// An icon ends unlocked only when its tier's level threshold is met: tier 1 at level 5, tier 2
    /// at 15, tier 3 at 25, tier 4 at 35 and tier 5 at 45. Any other tier stays locked. Each else
    /// branch locks first and then tests the next tier, so the last SetLock call decides. For a
    /// level 20 player, a tier 2 icon unlocks at the second test, while a tier 3 icon fails the
    /// level 25 test and stays locked.
    /// </summary>
    public void SetLock()
    {
        
        for (int i = 0; i < MemType_0.Length; i++)//공격타입은 티어1~5
        {
            if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=5&&MemType_0[i].Data.Tier==1)
            {
                 MemType_0[i].SetLock(false);
            }
            else
            {
                MemType_0[i].SetLock(true);
                if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=15&&MemType_0[i].Data.Tier==2)
                {
                     MemType_0[i].SetLock(false);
                }
                else
                {
                    MemType_0[i].SetLock(true);
                    if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=25&&MemType_0[i].Data.Tier==3)
                    {
                         MemType_0[i].SetLock(false);
                    }
                    else
                    {
                         MemType_0[i].SetLock(true);
                         if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=35&&MemType_0[i].Data.Tier==4)
                         {
                             MemType_0[i].SetLock(false);
                         }
                         else
                         {
                             MemType_0[i].SetLock(true);
                             if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=45&&MemType_0[i].Data.Tier==5)
                             {
                                  MemType_0[i].SetLock(false);
                             }
                             else
                             {
                                  MemType_0[i].SetLock(true);
                             }
                         }
                    }
                }
            }
        }
        // Applies the same tier thresholds to the five icons of the second group.
        for (int i = 0; i < MemType_1.Length; i++)
        {
            if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=5&&MemType_1[i].Data.Tier==1)
            {
                 MemType_1[i].SetLock(false);
            }
            else
            {
                MemType_1[i].SetLock(true);
                if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=15&&MemType_1[i].Data.Tier==2)
                {
                     MemType_1[i].SetLock(false);
                }
                else
                {
                    MemType_1[i].SetLock(true);
                    if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=25&&MemType_1[i].Data.Tier==3)
                    {
                         MemType_1[i].SetLock(false);
                    }
                    else
                    {
                         MemType_1[i].SetLock(true);
                         if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=35&&MemType_1[i].Data.Tier==4)
                         {
                             MemType_1[i].SetLock(false);
                         }
                         else
                         {
                             MemType_1[i].SetLock(true);
                             if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level>=45&&MemType_1[i].Data.Tier==5)
                             {
                                  MemType_1[i].SetLock(false);
                             }
                             else
                             {
                                  MemType_1[i].SetLock(true);
                             }
                         }
                    }
                }
            }
        }
    }
}
public class CNGUIGlobalSkillPassiveTab : IGlobalSkillTab
{
    UnityEngine.GameObject[] MemTypeTogle = new GameObject[4];
    UILabel[] MemTogleText = new UILabel[4];

    UILabel MemSkillPointInfo;
    UILabel MemSkillPoint;

    UIButton MemSkillResetBtn;
    UILabel MemSkillResetBtnTxt;
    UILabel[] MemLevelText = new UILabel[5];

    CGlobalSkillPassive[] MemSkill = new CGlobalSkillPassive[4];

    /// <summary>
    /// Index of the chosen panel, 0 to 3. It starts at 0 and keeps its value while the tab is
    /// hidden, so SetActive reopens the same panel.
    /// </summary>
    int Memstate;

    /// <summary>
    /// Binds Type_01 to Type_04 into MemTypeObj, then the skill-point labels, the reset button and
    /// toggles Grid/Tap0 to Tap3. Each toggle's click parameter is the string Tab0 to Tab3, which
    /// TabDelegate matches. Icons are not built here; SetData builds them.
    /// </summary>
    public override void SetObj(GameObject obj_)
    {
        base.SetObj(obj_);
        MemTypeObj[0] = MemObj.transform.FindChild("Type_01").gameObject;
        MemTypeObj[1] = MemObj.transform.FindChild("Type_02").gameObject;
        MemTypeObj[2] = MemObj.transform.FindChild("Type_03").gameObject;
        MemTypeObj[3] = MemObj.transform.FindChild("Type_04").gameObject;

        MemSkillPointInfo = MemObj.transform.FindChild("SkillRe/Label").GetComponent<UILabel>();
        MemSkillPoint = MemObj.transform.FindChild("SkillRe/SkillPoint_Text").GetComponent<UILabel>();

        MemSkillResetBtn = MemObj.transform.FindChild("SkillRe/Button").GetComponent<UIButton>();
        MemSkillResetBtnTxt = MemSkillResetBtn.transform.FindChild("Label").GetComponent<UILabel>();

        MemSkillPointInfo.text = CSingleton<CStringManager>.GetInst.GetString(307);
        MemSkillPointInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(307);
        MemSkillResetBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(308);
        MemSkillResetBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(308);

        UIEventListener.Get(MemSkillResetBtn.gameObject).onClick = ResetDelegate;
        
        for(int i = 0; i < MemTypeTogle.Length; i++)
        {
            MemTypeTogle[i] = MemObj.transform.FindChild("Grid/Tap" + i).gameObject;
            MemTogleText[i] = MemTypeTogle[i].transform.FindChild("Label").GetComponent<UILabel>();
            UIEventListener.Get(MemTypeTogle[i]).parameter = "Tab" + i;
            UIEventListener.Get(MemTypeTogle[i]).onClick = TabDelegate;
            
        }
        MemTogleText[0].text = CSingleton<CStringManager>.GetInst.GetString(299);
        MemTogleText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(299);
        MemTogleText[1].text = CSingleton<CStringManager>.GetInst.GetString(300);
        MemTogleText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(300);
        MemTogleText[2].text = CSingleton<CStringManager>.GetInst.GetString(301);
        MemTogleText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(301);
        MemTogleText[3].text = CSingleton<CStringManager>.GetInst.GetString(302);
        MemTogleText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(302);
    }
    /// <summary>
    /// Passes 0 as the popup's first argument, with the clicked skill's ID and whether its lock
    /// sprite is shown, then opens the popup.
    /// </summary>
    void SkillDelegate(GameObject obj_,object data_)
    {
        (INGUIWinMgr.GetInst.MemPopupList["CNGUIGlobalSkillPopup"] as CNGUIGlobalSkillPopup).SetData(0, (uint)data_, obj_.transform.FindChild("Lock_Img").gameObject.activeInHierarchy);
        INGUIWinMgr.GetInst.OpenWindow("CNGUIGlobalSkillPopup");
    }
    /// <summary>
    /// Opens an OK/Cancel popup whose message joins string 864, the number 50 and string 865, and
    /// gives ResetSkill as its callback.
    /// </summary>
    void ResetDelegate(GameObject obj_,object data_)
    {

        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(863), 
                                                            CSingleton<CStringManager>.GetInst.GetString(864) + 50 + CSingleton<CStringManager>.GetInst.GetString(865),
                                                            CSingleton<CStringManager>.GetInst.GetString(866), CSingleton<CStringManager>.GetInst.GetString(842), "", "", ResetSkill, null, false, false, false);
    }
    /// <summary>
    /// Sends the clear request and closes the popup. This method does not redraw the panels; their
    /// icons and points change when SetData next runs.
    /// </summary>
    void ResetSkill(GameObject obj_, object data_)
    {
        CSingleton<ServerManager>.GetInst.SendClaerGlobalSkill();
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }
    /// <summary>
    /// Creates a new CGlobalSkillPassive for each of the four panels on every call, with panel
    /// index i as its data tab, so levels, textures and locks match current data. The point label
    /// is read from CGlobalSkillManager.
    /// </summary>
    public override void SetData()
    {
        for (int i = 0; i < MemSkill.Length; i++)
        {
            MemSkill[i] = new CGlobalSkillPassive();
            MemSkill[i].SetObj(MemTypeObj[i],i, SkillDelegate);
        }
        MemSkillPoint.text = CSingleton<CGlobalSkillManager>.GetInst.MemSkillPoint.ToString();
    }

    /// <summary>
    /// Shows only panel state, gives its toggle label the basic colour and turns the other labels
    /// gray. Values outside 0 to 3 leave everything unchanged.
    /// </summary>
    void SetTab(int state)
    {
        switch (state)
        {
            case 0:
                {
                    MemTypeObj[0].SetActive(true);
                    MemTypeObj[1].SetActive(false);
                    MemTypeObj[2].SetActive(false);
                    MemTypeObj[3].SetActive(false);
                    MemTogleText[0].color = Common.Define.TabBasicColor;
                    MemTogleText[1].color = Common.Define.TabGrayColor;
                    MemTogleText[2].color = Common.Define.TabGrayColor;
                    MemTogleText[3].color = Common.Define.TabGrayColor;
                }break;
            case 1:
                {
                    MemTypeObj[0].SetActive(false);
                    MemTypeObj[1].SetActive(true);
                    MemTypeObj[2].SetActive(false);
                    MemTypeObj[3].SetActive(false);
                    MemTogleText[0].color = Common.Define.TabGrayColor;
                    MemTogleText[1].color = Common.Define.TabBasicColor;
                    MemTogleText[2].color = Common.Define.TabGrayColor;
                    MemTogleText[3].color = Common.Define.TabGrayColor;
                }break;
            case 2:
                {
                    MemTypeObj[0].SetActive(false);
                    MemTypeObj[1].SetActive(false);
                    MemTypeObj[2].SetActive(true);
                    MemTypeObj[3].SetActive(false);
                    MemTogleText[0].color = Common.Define.TabGrayColor;
                    MemTogleText[1].color = Common.Define.TabGrayColor;
                    MemTogleText[2].color = Common.Define.TabBasicColor;
                    MemTogleText[3].color = Common.Define.TabGrayColor;
                }break;
            case 3:
                {
                    MemTypeObj[0].SetActive(false);
                    MemTypeObj[1].SetActive(false);
                    MemTypeObj[2].SetActive(false);
                    MemTypeObj[3].SetActive(true);
                    MemTogleText[0].color = Common.Define.TabGrayColor;
                    MemTogleText[1].color = Common.Define.TabGrayColor;
                    MemTogleText[2].color = Common.Define.TabGrayColor;
                    MemTogleText[3].color = Common.Define.TabBasicColor;
                }break;
        }
    }
    /// <summary>
    /// Maps the toggle's string parameter to its index and stores it in Memstate, so the panel
    /// returns after the tab is hidden and shown again. Any other string is ignored.
    /// </summary>
    void TabDelegate(GameObject obj_,object data_)
    {
        switch (data_.ToString())
        {
            case "Tab0":
                SetTab(0);
                Memstate = 0;
                break;
            case "Tab1":
                SetTab(1);
                Memstate = 1;
                break;
            case "Tab2":
                SetTab(2);
                Memstate = 2;
                break;
            case "Tab3":
                SetTab(3);
                Memstate = 3;
                break;
        }
        
    }
    /// <summary>
    /// The order is: SetTab shows the stored panel, SetData rebuilds the contents, the loop turns
    /// on only toggle Memstate, and base.SetActive shows the tab last. For example, with Memstate
    /// 2, Tap2 is on and Tap0, Tap1 and Tap3 are off.
    /// </summary>
    public override void SetActive(bool state)
    {
        SetTab(Memstate);
        SetData();
        for (int i = 0; i < MemTypeTogle.Length; i++)
        {
            if (Memstate == i)
            {
                MemTypeTogle[i].GetComponent<UIToggle>().value = true;
            }
            else
            {
                MemTypeTogle[i].GetComponent<UIToggle>().value = false;
            }
        }
        base.SetActive(state);
    }
}
