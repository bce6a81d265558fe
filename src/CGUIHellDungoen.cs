/*
 * Runs the hell dungeon map screen. BeforeLoading loads and instantiates one hidden background
 * object per entry of the hell part map table, keyed by part map ID, and Open shows one of them,
 * sets the title and lets a CGUIHellPartMap helper place the stage buttons. StageNumber and
 * SelectMapNumber are shared state that start at zero; on the first Open they default to stage 1
 * and map 1101 (MapIndex 1100 plus the stage), and they keep those values afterwards. Close and
 * HideWindow switch the backgrounds and the helper together, and Destroy releases both the
 * instances and their loaded assets.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;


public class CGUIHellDungoen : INGUIWin
{
    private GameObject[] MemArrowBt = new GameObject[2];

    /// <summary>
    /// Background instances keyed by part map ID; SelectMapNumber indexes it after a cast to uint.
    /// </summary>
    private Dictionary<uint, GameObject> DungeonPartMap = new Dictionary<uint, GameObject>();
    int MapIndex = 1100;
    private GameObject MemClose;
    private UILabel MemCloseTxt;

    private GameObject MemStarHide;
    private GameObject MemDifHide;

    private UILabel MemPartMapName;
    private UIImagesIcon MemPartMapNameBg;
    private UISprite MemEffectBackBg;

    private CGUIHellPartMap MemPartMapUI = new CGUIHellPartMap();
    private int StageNumber;
    private int SelectMapNumber;
    public CGUIHellDungoen()
        : base()
    { }

    /// <summary>
    /// Returns true only once every part map entry has loaded. After a false result the finished
    /// entries stay in DungeonPartMap, and on a later call LoadDungeon returns true for them
    /// without instantiating them again.
    /// </summary>
    public override bool BeforeLoading()
    {
        int count = 0;
        if (DungeonPartMap == null)
        {
            DungeonPartMap = new Dictionary<uint, GameObject>();
        }
        foreach (var value in CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData)
        {
            if (LoadDungeon(value.Value.PartMapID, value.Value.ResourceName))
            {
                count++;
            }
        }
        if (count == CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData.Count)
        {
            return true;
        }
        return false;
    }

    private bool LoadDungeon(uint PartID_, string DungeonResourceName_)
    {
        // Load must report 1f before an instance is made; any other value returns false with
        // nothing added. New instances are sized by the frame manager and start inactive until
        // MapHide shows one.
        if (CSingleton<DungeonDataMgr>.GetInst.MemLoadPartMap.Load(DungeonResourceName_, "DungeonUI") == 1f)
        {
            if (DungeonPartMap.ContainsKey(PartID_) && DungeonPartMap[PartID_] != null)
            {
                return true;
            }

            DungeonPartMap.Add(PartID_, UnityEngine.Object.Instantiate(CSingleton<DungeonDataMgr>.GetInst.MemPartMapAsset[DungeonResourceName_]));

            CSingleton<CFrameManager>.GetInst.FixedSizeWindow(DungeonPartMap[PartID_]);
            DungeonPartMap[PartID_].SetActive(false);
            return true;
        }

        return false;
    }

    public override void Init()
    {
        MemPartMapUI.ObjectInit();

        MemWin.transform.localPosition = new Vector3(0, 0, -500f);


        #region 찾기
        /*-------------------------------------------------UI Object찾기-------------------------------------------------*/
        MemClose = MemWin.transform.FindChild("MainWindow/Btn_Lobby").gameObject;
        MemCloseTxt = MemClose.transform.FindChild("Label").GetComponent<UILabel>();

        // The close button and both arrow buttons share ButtonTouch, which tells them apart by the
        // string parameter set next to each one.
        UIEventListener.Get(MemClose).onClick = ButtonTouch;

        UIEventListener.Get(MemClose).parameter = "ClouseBt";

        MemArrowBt[(int)eArrowBt.LeftArrowBt] = MemWin.transform.FindChild("MainWindow/LeftButton").gameObject;
        MemArrowBt[(int)eArrowBt.RightArrowBt] = MemWin.transform.FindChild("MainWindow/RightButton").gameObject;

        UIEventListener.Get(MemArrowBt[(int)eArrowBt.LeftArrowBt]).onClick = ButtonTouch;
        UIEventListener.Get(MemArrowBt[(int)eArrowBt.RightArrowBt]).onClick = ButtonTouch;

        UIEventListener.Get(MemArrowBt[(int)eArrowBt.LeftArrowBt]).parameter = "LeftArrowBt";
        UIEventListener.Get(MemArrowBt[(int)eArrowBt.RightArrowBt]).parameter = "RightArrowBt";

        MemStarHide = MemWin.transform.FindChild("MainWindow/StarCollection").gameObject;
        MemDifHide = MemWin.transform.FindChild("MainWindow/dif_btn_part").gameObject;
        MemStarHide.SetActive(false);
        MemDifHide.SetActive(false);

        MemPartMapName = MemWin.transform.FindChild("MainWindow/DunName/PartMapName").GetComponent<UILabel>();
        MemPartMapNameBg = MemWin.transform.FindChild("MainWindow/DunName").GetComponent<UIImagesIcon>();

        MemEffectBackBg = MemWin.transform.FindChild("MainWindow/EffectBackGround").gameObject.GetComponent<UISprite>();
        MemEffectBackBg.gameObject.SetActive(false);



        GameObject MemResettingBt = MemWin.transform.FindChild("MainWindow/Btn_WorldMap").gameObject;
        MemResettingBt.SetActive(false);



        #endregion
        base.Init();
    }



    public override void LanguageSetting()
    {
        MemCloseTxt.text = CSingleton<CStringManager>.GetInst.GetString(260);
        MemCloseTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(260);
        MemPartMapUI.LanguageSetting();
    }

    void MapTitleSetting()
    {
        // Reads the part map entry for SelectMapNumber, so it must run after BackGroundMapView has
        // defaulted that number; with stage 1 the label reads "1. " followed by the map name in
        // the current language.
        MemPartMapName.text = StageNumber.ToString() + ". "+ CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData[(uint)SelectMapNumber].PartMapName[(int)MemLanguageType];
        MemPartMapNameBg.sellectIconNum = (int)eMapNameBgType.Hell;
    }


    public override void Destroy()
    {
        // This releases the part-map instances and the assets listed in MemHellPartMapData, which
        // BeforeLoading loaded from.
        foreach (var value in DungeonPartMap)
        {
            UnityEngine.Object.Destroy(value.Value);
        }
        DungeonPartMap.Clear();
        foreach (var value in CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData)
        {
            CSingleton<DungeonDataMgr>.GetInst.MemLoadPartMap.DestroyAsset(value.Value.ResourceName);
        }
        base.Destroy();
    }

    public override void Close()
    {
        MemPartMapUI.HidePartMapObj(false);
        MapHide(false);
        base.Close();
    }

    public override void HideWindow(bool State_)
    {
        // State_ false shows the window again, so the stage buttons are rebuilt from current
        // player data first; State_ true hides the helper and all backgrounds. An open dungeon
        // popup is hidden or shown along with them.
        if (State_ == false)
        {
            MemPartMapUI.SelectStageData(StageNumber);
        }
        MemPartMapUI.HidePartMapObj(State_ == false);
        MapHide(State_ == false);
        if(INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIDungeonPopup"))
        {
            INGUIWinMgr.GetInst.MemPopupList["CGUIDungeonPopup"].HideWindow(State_);
        }
        base.HideWindow(State_);
    }
    public override void Open()
    {
        // Order matters: BackGroundMapView sets StageNumber and SelectMapNumber, which
        // MapTitleSetting and SelectStageData then read.
        ArrowBtState();
        BackGroundMapView();
        MapTitleSetting();
        MemPartMapUI.HidePartMapObj(true);

        MemPartMapUI.SelectStageData(StageNumber);
        base.Open();
        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
    }

    public void UpdateStageData()
    {
        MemPartMapUI.SelectStageData(StageNumber);
    }

    private void BackGroundMapView()
    {
        // Defaults apply only while the values are zero, so an earlier selection survives
        // reopening; a first open gives StageNumber 1 and SelectMapNumber 1100 + 1 = 1101.
        if (StageNumber == 0)
        {
            StageNumber = 1;
        }

        if (SelectMapNumber == 0)
        {
            SelectMapNumber = MapIndex + StageNumber;
            
        }
        MapHide(true);
    }

    private void MapHide(bool State_)
    {
        // Every background is turned off first, so at most one is active. With State_ true only
        // the selected one is turned back on, and a missing key logs an error and leaves all of
        // them off.
        foreach (var value in DungeonPartMap)
        {
            value.Value.SetActive(false);
        }

        if (State_)
        {
            if (DungeonPartMap.ContainsKey((uint)SelectMapNumber))
            {
                DungeonPartMap[(uint)SelectMapNumber].SetActive(true);
            }
            else
            {
                Debug.LogError("Not HellDungeon PartMapKey = " + SelectMapNumber);
            }
        }
    }

    /// <summary>
    /// The argument is ignored; both overloads open the window the same way as the parameterless
    /// Open.
    /// </summary>
    public override void Open(object value_)
    {
        Open();
    }
    public override void Open(object value_, int Index_)
    {
        Open();
    }

    public override void Update()
    { }



    #region 이벤트 함수
    void ButtonTouch(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // data_ is the string parameter set in Init; the close case closes this window through the
        // window manager by its name.
        switch ((string)data_)
        {
            case "LeftArrowBt":
                {

                }
                break;
            case "RightArrowBt":
                {
                }
                break;

            case "ClouseBt":
                {
                    INGUIWinMgr.GetInst.ClouseWindow("CGUIHellDungoen");
                }
                break;
        }
    }
    #endregion

    private void ArrowBtState()
    {
        // Both arrow buttons are hidden on every Open.
        MemArrowBt[(int)eArrowBt.LeftArrowBt].SetActive(false);
        MemArrowBt[(int)eArrowBt.RightArrowBt].SetActive(false);
    }

}
