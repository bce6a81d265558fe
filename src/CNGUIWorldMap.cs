/*
 * Shows the world map with eight part buttons, showing only the parts reached so far and opening
 * the dungeon window for a picked part. Open derives the highest reached part from
 * DungeonDataMgr.LastDungeon. A part click stores its map number in DungeonDataMgr.NowMapNumber,
 * closes this window and opens that part's first dungeon. The close button is routed through
 * ButtonTouch by its string parameter.
 */
using UnityEngine;

public class CNGUIWorldMap : INGUIWin
{
    enum ePartMap
    {
        Part_1,
        Part_2,
        Part_3,
        Part_4,
        Part_5,
        Part_6,
        Part_7,
        Part_8,
    }

    UITexture MemWorldMapBg;
    /// <summary>
    /// Sized from the last enum value, giving one slot per part, eight in all; index i is part i +
    /// 1.
    /// </summary>
    UISprite[] MemPartMapBtn = new UISprite[(int)ePartMap.Part_8 + 1];
    GameObject MemClose;

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        base.Init();

        MemClose = MemWin.transform.FindChild("TopBar/ClouseButtonIcon").gameObject;

        MemWorldMapBg = MemWin.transform.Find("WorldMapBg").GetComponent<UITexture>();

        MemPartMapBtn[(int)ePartMap.Part_1] = MemWin.transform.Find("SelectMap/1").GetComponent<UISprite>();
        MemPartMapBtn[(int)ePartMap.Part_2] = MemWin.transform.Find("SelectMap/2").GetComponent<UISprite>();
        MemPartMapBtn[(int)ePartMap.Part_3] = MemWin.transform.Find("SelectMap/3").GetComponent<UISprite>();
        MemPartMapBtn[(int)ePartMap.Part_4] = MemWin.transform.Find("SelectMap/4").GetComponent<UISprite>();
        MemPartMapBtn[(int)ePartMap.Part_5] = MemWin.transform.Find("SelectMap/5").GetComponent<UISprite>();
        MemPartMapBtn[(int)ePartMap.Part_6] = MemWin.transform.Find("SelectMap/6").GetComponent<UISprite>();
        MemPartMapBtn[(int)ePartMap.Part_7] = MemWin.transform.Find("SelectMap/7").GetComponent<UISprite>();
        MemPartMapBtn[(int)ePartMap.Part_8] = MemWin.transform.Find("SelectMap/8").GetComponent<UISprite>();

        for(int i = 0 ; i < MemPartMapBtn.Length ; ++i)
        {
            // The index is passed as the click parameter, and PartMapSelect casts it back to int.
            UIEventListener.Get(MemPartMapBtn[i].gameObject).parameter = i;
            UIEventListener.Get(MemPartMapBtn[i].gameObject).onClick = PartMapSelect;
        }

        UIEventListener.Get(MemClose).parameter = "ClouseBt";
        UIEventListener.Get(MemClose).onClick = ButtonTouch;
    }

    public void ButtonTouch(GameObject obj_, System.Object data_)
    {
        switch ((string)data_)
        {
            case "ClouseBt":
                INGUIWinMgr.GetInst.ClouseWindow("CNGUIWorldMap");
                break;
        }
    }

    public override void Open()
    {
        uint maxStageNumber = 0;

		// The part index comes from the digits above the thousands: 1103005 / 1000 = 1103, then %
		// 100 = 3, then minus 1 = 2, so indices 0 to 2 are shown. A remainder of 0 makes the
		// unsigned subtraction wrap to uint.MaxValue, which shows every part.
		maxStageNumber = (uint)DungeonDataMgr.GetInst.LastDungeon / 1000;
        maxStageNumber = maxStageNumber % 100 - 1;

        for(int i = 0 ; i < MemPartMapBtn.Length ; ++i)
        {
            if (i <= maxStageNumber)
            {
                MemPartMapBtn[i].gameObject.SetActive(true);
            }
            else
            {
                MemPartMapBtn[i].gameObject.SetActive(false);
            }
        }

        base.Open();
    }

    void PartMapSelect(GameObject obj_, System.Object data_)
    {
        // Index 2 gives map number 100 + 1 + 2 = 103 and part key 1103. If no part data has that
        // key, the map still closes and no dungeon window opens.
        DungeonDataMgr.GetInst.NowMapNumber = (uint)(100 + 1 + (int)data_);
        INGUIWinMgr.GetInst.ClouseWindow("CNGUIWorldMap");
        // The dungeon window opens on the picked part (part map 1000 + the map number), at its first stage.
        PartMapData part;
        if (COtherXMLParser.GetInst.MemPartMapData.TryGetValue(1000 + DungeonDataMgr.GetInst.NowMapNumber, out part))
        {
            INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", part.PartMapInDungeonID[0]);
        }
    }


    public override void Update()
    {
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }
}
