/*
 * Shows a confirmation popup for one hell dungeon. SetPopupData fills the title, story,
 * experience, background texture and up to six monster icons from parsed dungeon tables, keyed by
 * the dungeon code passed to Open. It also stores that code as the enter button's click parameter
 * and each monster ID as its icon's parameter, so the click handlers read them back from data_.
 * Init must run first, since it looks up every widget and wires the handlers that SetPopupData's
 * parameters feed.
 */
using UnityEngine;

public class CGUIHellDungeonPopup : INGUIWin
{
    private UILabel MemTitleNameTxt;
    private UILabel MemStoryTxt;
    private UILabel MemExpTxt;
    private UITexture MemHellBg;

    private GameObject MemEnterBt;
    private GameObject MemCancelBt;

    private GameObject[] MemIconSet = new GameObject[6];
    private UITexture[] MemMonsterIcon = new UITexture[6];
    private UISprite[] MemStar = new UISprite[6];

    public CGUIHellDungeonPopup()
        : base()
    { }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemEnterBt = MemWin.transform.FindChild("PopupBg/OkBtn").gameObject;
        MemCancelBt = MemWin.transform.FindChild("PopupBg/CancelBtn").gameObject;

        UIEventListener.Get(MemCancelBt).onClick = ClousePopup;
        UIEventListener.Get(MemEnterBt).onClick = DungeonLobbyEnter;

        MemTitleNameTxt = MemWin.transform.FindChild("PopupBg/Title/Title_text").GetComponent<UILabel>();
        MemStoryTxt = MemWin.transform.FindChild("PopupBg/StoryPanel/Story_text").GetComponent<UILabel>();
        MemExpTxt = MemWin.transform.FindChild("PopupBg/DungeonInfo/DungeonExp_Txt").GetComponent<UILabel>();

        MemHellBg = MemWin.transform.FindChild("PopupBg/StoryPanel/Story_Bg/Texture").GetComponent<UITexture>();


        for (int i = 0; i < 6; i++)
        {
            MemIconSet[i] = MemWin.transform.FindChild("PopupBg/DungeonInfo/icon" + i).gameObject;
            MemMonsterIcon[i] = MemIconSet[i].transform.FindChild("tex").GetComponent<UITexture>();
            MemStar[i] = MemIconSet[i].transform.FindChild("star").GetComponent<UISprite>();
            UIEventListener.Get(MemIconSet[i]).onClick = MonsterInfo;


        }

        // The soldier info popup is created here, before any icon click, because MonsterInfo looks
        // that window up by its type's name to fill and open it rather than creating one.
        INGUIWinFactory.Create<CGUICollectionSoldierInfo>("Soldier_InfoPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, true);
        base.Init();
    }

    public override void Destroy()
    { base.Destroy(); }

    public override void Open()
    { base.Open(); }

    public override void Open(object value_)
    {
        // value_ must box a uint dungeon code; any other boxed type makes the unboxing cast throw
        // before the window opens.
        SetPopupData((uint)value_);
        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Update()
    { }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public void ClousePopup(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIHellDungeonPopup");
    }

    public void DungeonLobbyEnter(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin", null, 0);
        // data_ is the code stored on the enter button by SetPopupData; it becomes SelectDungeon
        // only after the battle-ready window has opened.
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = (uint)data_;
    }
    public void MonsterInfo(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // data_ is the monster ID that SetPopupData stored on the clicked icon; the soldier data
        // is assigned to the window before OpenWindow so it is in place when the window opens.
        INGUIWinMgr.GetInst.MemWinList["CGUICollectionSoldierInfo"].MemData = CSingleton<COtherXMLParser>.GetInst.GetCollectionSoilderData((uint)data_);
        INGUIWinMgr.GetInst.OpenWindow("CGUICollectionSoldierInfo", null, 0);

    }

    public void SetPopupData(uint Code_)
    {
        // Storing the code on the enter button is what hands it to DungeonLobbyEnter as data_.
        UIEventListener.Get(MemEnterBt).parameter = Code_;
        MemTitleNameTxt.text = CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[Code_].DungeonName[(int)CStringManager.MemStringType];
        MemStoryTxt.text = CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[Code_].Story[(int)CStringManager.MemStringType];
        MemExpTxt.text = CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData[Code_].EXP.ToString();

        // The texture object is deactivated, retextured and reactivated so the widget is
        // re-enabled with the new material texture; the file name is the first NextID of the
        // dungeon's info entry.
        MemHellBg.gameObject.SetActive(false);
        MemHellBg.material.mainTexture = Resources.Load("Textures/HellDungeon/" + CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData[Code_].NextID[0]) as Texture;
        MemHellBg.gameObject.SetActive(true);

        // Slots are filled in MonsterID order, and slots past the list's count are hidden, so a
        // dungeon with four monsters shows icons 0 to 3 and hides 4 and 5.
        for (int i = 0; i < 6; i++)
        {
            if (i < CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData[Code_].MonsterID.Count)
            {
                MemIconSet[i].SetActive(true);
                MemMonsterIcon[i].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData[Code_].MonsterID[i]).MemTexture;



                // Rank 7 uses the separate full star sprite centred at x 0; other ranks fill the
                // five-star sprite by rank / 6 and shift it right by (6 - rank) * 39.5 / 6, e.g.
                // rank 3 gives fill 0.5 and x 19.75.
                if ((int)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData[Code_].MonsterID[i]).MemRank == 7)
                {
                    MemStar[i].spriteName = "Common_StarEv5";
                    MemStar[i].fillAmount = 1f;
                    MemStar[i].transform.localPosition = new Vector3(0, MemStar[i].transform.localPosition.y, MemStar[i].transform.localPosition.z);
                }
                else
                {
                    MemStar[i].spriteName = "Common_Star5";
                    MemStar[i].fillAmount = (float)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData[Code_].MonsterID[i]).MemRank / 6f;
                    MemStar[i].transform.localPosition = new Vector3((float)(((6 - (int)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData[Code_].MonsterID[i]).MemRank) * 39.5) / 6), MemStar[i].transform.localPosition.y, MemStar[i].transform.localPosition.z);
                }
                UIEventListener.Get(MemIconSet[i]).parameter = CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData[Code_].MonsterID[i];
            }
            else
            {
                MemIconSet[i].SetActive(false);
            }
        }
    }
}
