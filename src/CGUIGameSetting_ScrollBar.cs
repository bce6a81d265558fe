/*
 * Shows one settings row bound to a CGameSettingData by the scroll view's callback through
 * SetData. On the first binding it caches its child labels and icons. On each binding it shows the
 * two-button or three-button group by the data's button type, reads the stored choice from
 * PlayerPrefs under the setting type's name and highlights it. A click saves the choice through
 * CGameSettingMgr, applies it, re-highlights the row and asks the settings window to refresh its
 * scroll.
 */
using UnityEngine;

/// <summary>
/// 하나의 버튼에서 서로 다른 타입의 버튼을 취해야 하는 경우.
/// 기본적으로 Type_A에서 2개, Type_B에서 3개의 셀렉트 버튼을 가지게 된다.
/// 나머지는 추가되는 사용할 타입의 상태에 따라 추가될게 정해진다.
/// </summary>
public class CGUIGameSetting_ScrollBar : cUIScrollListBase
{
    /// <summary>
    /// Null until the first SetData, which sets it and runs Init; later bindings reuse the cached
    /// components.
    /// </summary>
    private GameObject MemWin;

    /// <summary>
    /// Bar의 이름 텍스트.
    /// </summary>
    private UILabel MemNameText;

    /// <summary>
    /// TypeA의 부모 오브젝트
    /// </summary>
    private GameObject MemTypeA;
    /// <summary>
    /// TypeB의 부모 오브젝트
    /// </summary>
    private GameObject MemTypeB;

    /// <summary>
    /// Btn_01 and Btn_02; BtnSetting tags them with parameters 1 and 2, the values TypeA_Btn saves.
    /// </summary>
    private UIImagesIcon[] MemTypeA_Btn = new UIImagesIcon[2];
    private UILabel[] MemTypeA_BtnText = new UILabel[2];

    /// <summary>
    /// Btn_01 to Btn_03, tagged 1, 2 and 3 for TypeB_Btn.
    /// </summary>
    private UIImagesIcon[] MemTypeB_Btn = new UIImagesIcon[3];
    private UILabel[] MemTypeB_BtnText = new UILabel[3];

    /// <summary>
    /// Set by SetData and read by the click handlers to know which setting to save and apply.
    /// </summary>
    public CGameSettingData MemData;

    /// <summary>
    /// TypeA 버튼 선택 번호.
    /// 1.-> On
    /// 2.-> Off
    /// </summary>
    public byte MemTypeA_Check = 1;

    /// <summary>
    /// TypeB 버튼 선택 번호.
    /// 1.-> Low
    /// 2.-> High
    /// 3.-> UltraHigh
    /// </summary>
    public byte MemTypeB_Check = 1;


    public CGUIGameSetting_ScrollBar()
    {

    }

    /// <summary>
    /// 컴포넌트 들의 값을 재사용을 위해서 저장하는 것.
    /// </summary>      
    public void Init()
    {
        // Paths are relative to the row root, so the row prefab needs Name_Text, Type_A and Type_B
        // with these children.
        MemNameText = MemWin.transform.FindChild("Name_Text").GetComponent<UILabel>();

        MemTypeA = MemWin.transform.FindChild("Type_A").gameObject;
        MemTypeA_Btn[0] = MemTypeA.transform.FindChild("Btn_01").GetComponent<UIImagesIcon>();
        MemTypeA_BtnText[0] = MemTypeA.transform.FindChild("Btn_01/Label").GetComponent<UILabel>();

        MemTypeA_Btn[1] = MemTypeA.transform.FindChild("Btn_02").GetComponent<UIImagesIcon>();
        MemTypeA_BtnText[1] = MemTypeA.transform.FindChild("Btn_02/Label").GetComponent<UILabel>();

        MemTypeB = MemWin.transform.FindChild("Type_B").gameObject;
        MemTypeB_Btn[0] = MemTypeB.transform.FindChild("Btn_01").GetComponent<UIImagesIcon>();
        MemTypeB_BtnText[0] = MemTypeB.transform.FindChild("Btn_01/Label").GetComponent<UILabel>();

        MemTypeB_Btn[1] = MemTypeB.transform.FindChild("Btn_02").GetComponent<UIImagesIcon>();
        MemTypeB_BtnText[1] = MemTypeB.transform.FindChild("Btn_02/Label").GetComponent<UILabel>();

        MemTypeB_Btn[2] = MemTypeB.transform.FindChild("Btn_03").GetComponent<UIImagesIcon>();
        MemTypeB_BtnText[2] = MemTypeB.transform.FindChild("Btn_03/Label").GetComponent<UILabel>();
    }

    /// <summary>
    /// 데이터를 세팅 해주는 부분.
    /// </summary> 
    public void SetData(CGameSettingData data_, int number_)
    {
        // A null entry is only logged; the row keeps its previous data and visuals.
        if (data_ == null)
        {
            Debug.Log("너리야 ~!!");
            return;
        }
        // 데이터를 받는다.
        MemData = data_;

        // MemWin doubles as the already-initialised flag.
        if (MemWin == null)
        {
            MemWin = this.gameObject;
            Init();
        }

        // BtbType 1 selects the two-button group and any other value the three-button group; the
        // group is highlighted before BtnSetting wires clicks.
        if (MemData.BtbType == 1)
        {
            TypeA(MemData.SettingType);
            MemTypeA.SetActive(true);
            MemTypeB.SetActive(false);
        }
        else
        {
            TypeB(MemData.SettingType);
            MemTypeA.SetActive(false);
            MemTypeB.SetActive(true);
        }

        BtnSetting();
        MemNameText.text = MemData.Name;
    }

    private void BtnSetting()
    {
        // Only the listed setting types get handlers here; other types leave the buttons' handlers
        // as they were.
        switch (MemData.SettingType)
        {
            case Common.eGameSettingType.eBgSound:
            case Common.eGameSettingType.eEftSound:
            case Common.eGameSettingType.eDisplay:
            case Common.eGameSettingType.eVibration:
            case Common.eGameSettingType.eCamera:
            case Common.eGameSettingType.eSpecial:
            case Common.eGameSettingType.eEventPush:
                {
                    UIEventListener.Get(MemTypeA_Btn[0].gameObject).onClick = TypeA_Btn;
                    UIEventListener.Get(MemTypeA_Btn[1].gameObject).onClick = TypeA_Btn;

                    // UIEventListener passes this parameter to the handler as obj_, boxed as an
                    // int, which the handlers unbox with (int).
                    UIEventListener.Get(MemTypeA_Btn[0].gameObject).parameter = 1;
                    UIEventListener.Get(MemTypeA_Btn[1].gameObject).parameter = 2;
                }
                break;

            case Common.eGameSettingType.eGraohic:
            case Common.eGameSettingType.eFPS:
                {
                    UIEventListener.Get(MemTypeB_Btn[0].gameObject).onClick = TypeB_Btn;
                    UIEventListener.Get(MemTypeB_Btn[1].gameObject).onClick = TypeB_Btn;
                    UIEventListener.Get(MemTypeB_Btn[2].gameObject).onClick = TypeB_Btn;

                    UIEventListener.Get(MemTypeB_Btn[0].gameObject).parameter = 1;
                    UIEventListener.Get(MemTypeB_Btn[1].gameObject).parameter = 2;
                    UIEventListener.Get(MemTypeB_Btn[2].gameObject).parameter = 3;
                }
                break;
        }
    }

    /// <summary>
    /// Order per choice: save the value, apply the setting, update this row, then call ScrollReuwe
    /// on the entry "CGUIGameSettingWin" in MemPopupList; if that entry is not a
    /// CGUIGameSettingWin, the as-cast yields null and the call throws.
    /// </summary>
    private void TypeA_Btn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        // Only 1 and 2 are handled; any other parameter goes straight to the scroll refresh.
        switch ((int)obj_)
        {
            case 1:
                CSingleton<CGameSettingMgr>.GetInst.GameOptionValueSave(MemData.SettingType, 1);
                CSingleton<CGameSettingMgr>.GetInst.GameOptionSetting(MemData.SettingType);
                MemTypeA_Check = 1;
                TypeA_UIRenew();
                break;
            case 2:
                CSingleton<CGameSettingMgr>.GetInst.GameOptionValueSave(MemData.SettingType, 2);
                CSingleton<CGameSettingMgr>.GetInst.GameOptionSetting(MemData.SettingType);
                MemTypeA_Check = 2;
                TypeA_UIRenew();
                break;
        }

        (INGUIWinMgr.GetInst.MemPopupList["CGUIGameSettingWin"] as CGUIGameSettingWin).ScrollReuwe();
    }

    private void TypeB_Btn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        // Same flow as TypeA_Btn with a third choice; values outside 1 to 3 only refresh the
        // scroll.
        switch ((int)obj_)
        {
            case 1:
                CSingleton<CGameSettingMgr>.GetInst.GameOptionValueSave(MemData.SettingType, 1);
                CSingleton<CGameSettingMgr>.GetInst.GameOptionSetting(MemData.SettingType);
                MemTypeB_Check = 1;
                TypeB_UIRenew();
                break;
            case 2:
                CSingleton<CGameSettingMgr>.GetInst.GameOptionValueSave(MemData.SettingType, 2);
                CSingleton<CGameSettingMgr>.GetInst.GameOptionSetting(MemData.SettingType);
                MemTypeB_Check = 2;
                TypeB_UIRenew();
                break;
            case 3:
                CSingleton<CGameSettingMgr>.GetInst.GameOptionValueSave(MemData.SettingType, 3);
                CSingleton<CGameSettingMgr>.GetInst.GameOptionSetting(MemData.SettingType);
                MemTypeB_Check = 3;
                TypeB_UIRenew();
                break;
        }

        (INGUIWinMgr.GetInst.MemPopupList["CGUIGameSettingWin"] as CGUIGameSettingWin).ScrollReuwe();
    }

    private void TypeA(Common.eGameSettingType type_)
    {
        // The key is the enum member's name. A missing key means choice 1, and a stored value
        // other than 1 or 2 changes nothing, so the row keeps its earlier check and visuals.
        if (!PlayerPrefs.HasKey(type_.ToString()))
        {
            MemTypeA_Check = 1;
            TypeA_UIRenew();
        }
        else
        {
            if (PlayerPrefs.GetInt(type_.ToString()) == 1)
            {
                MemTypeA_Check = 1;
                TypeA_UIRenew();
            }
            else if (PlayerPrefs.GetInt(type_.ToString()) == 2)
            {
                MemTypeA_Check = 2;
                TypeA_UIRenew();
            }
        }
    }

    public void TypeA_UIRenew()
    {
        // Check 1 highlights the first button and any other value the second. The chosen button
        // gets icon index 0 and the first color tag; the other gets index 1 and the second tag.
        if (MemTypeA_Check == 1)
        {
            MemTypeA_Btn[0].sellectIconNum = 0;
            MemTypeA_Btn[1].sellectIconNum = 1;

            MemTypeA_BtnText[0].text = "[FFDA78]" + CSingleton<CStringManager>.GetInst.GetLsmString(36);
            MemTypeA_BtnText[1].text = "[724B35]" + CSingleton<CStringManager>.GetInst.GetLsmString(37);
        }
        else
        {
            MemTypeA_Btn[0].sellectIconNum = 1;
            MemTypeA_Btn[1].sellectIconNum = 0;

            MemTypeA_BtnText[0].text = "[724B35]" + CSingleton<CStringManager>.GetInst.GetLsmString(36);
            MemTypeA_BtnText[1].text = "[FFDA78]" + CSingleton<CStringManager>.GetInst.GetLsmString(37);
        }
    }

    private void TypeB(Common.eGameSettingType type_)
    {
        // Same reading as TypeA with three values; a stored value outside 1 to 3 leaves the row
        // unchanged.
        if (!PlayerPrefs.HasKey(type_.ToString()))
        {
            MemTypeB_Check = 1;
            TypeB_UIRenew();
        }
        else
        {
            if (PlayerPrefs.GetInt(type_.ToString()) == 1)
            {
                MemTypeB_Check = 1;
                TypeB_UIRenew();
            }
            else if (PlayerPrefs.GetInt(type_.ToString()) == 2)
            {
                MemTypeB_Check = 2;
                TypeB_UIRenew();
            }
            else if (PlayerPrefs.GetInt(type_.ToString()) == 3)
            {
                MemTypeB_Check = 3;
                TypeB_UIRenew();
            }
        }
    }

    public void TypeB_UIRenew()
    {
        // Values 1 and 2 highlight the first and second buttons; every other value, not only 3,
        // highlights the third.
        if (MemTypeB_Check == 1)
        {
            MemTypeB_Btn[0].sellectIconNum = 0;
            MemTypeB_Btn[1].sellectIconNum = 1;
            MemTypeB_Btn[2].sellectIconNum = 1;

            MemTypeB_BtnText[0].text = "[FFDA78]" + CSingleton<CStringManager>.GetInst.GetLsmString(38);
            MemTypeB_BtnText[1].text = "[724B35]" + CSingleton<CStringManager>.GetInst.GetLsmString(39);
            MemTypeB_BtnText[2].text = "[724B35]" + CSingleton<CStringManager>.GetInst.GetLsmString(40);
        }
        else if (MemTypeB_Check == 2)
        {
            MemTypeB_Btn[0].sellectIconNum = 1;
            MemTypeB_Btn[1].sellectIconNum = 0;
            MemTypeB_Btn[2].sellectIconNum = 1;

            MemTypeB_BtnText[0].text = "[724B35]" + CSingleton<CStringManager>.GetInst.GetLsmString(38);
            MemTypeB_BtnText[1].text = "[FFDA78]" + CSingleton<CStringManager>.GetInst.GetLsmString(39);
            MemTypeB_BtnText[2].text = "[724B35]" + CSingleton<CStringManager>.GetInst.GetLsmString(40);
        }
        else
        {
            MemTypeB_Btn[0].sellectIconNum = 1;
            MemTypeB_Btn[1].sellectIconNum = 1;
            MemTypeB_Btn[2].sellectIconNum = 0;

            MemTypeB_BtnText[0].text = "[724B35]" + CSingleton<CStringManager>.GetInst.GetLsmString(38);
            MemTypeB_BtnText[1].text = "[724B35]" + CSingleton<CStringManager>.GetInst.GetLsmString(39);
            MemTypeB_BtnText[2].text = "[FFDA78]" + CSingleton<CStringManager>.GetInst.GetLsmString(40);
        }
    }

}
