using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Part map (stage map) of the dungeon entry window: the stage buttons of one world, difficulty
/// and area, as the hell dungeon's part map draws its own. A stage is open up to the world's next
/// stage to play; a click on an open stage opens the dungeon entry popup for it.
/// </summary>
public class CGUIPartMap : INGUIWin
{
    public int MemMapNum;
    public int MemLevel;
    public int MemWorldNum;

    private const int StageCount = 10;
    private GameObject[] MemStageBt = new GameObject[StageCount];
    private UILabel[] MemStageName = new UILabel[StageCount];
    private GameObject[] MemLockIcon = new GameObject[StageCount];
    private GameObject[][] MemStar = new GameObject[StageCount][];

    public void ObjectInit()
    {
        MemWin = INGUIWinMgr.GetInst.GetAnchorObject("PartMap", 2, UIAnchor.Side.Center);
        // Behind the window at z -500, as the hell part map.
        MemWin.transform.localPosition = new Vector3(0, 0, 1100);
        for (int i = 0; i < StageCount; i++)
        {
            MemStageBt[i] = MemWin.transform.FindChild("SelectDungeon" + i).gameObject;
            MemStageName[i] = MemStageBt[i].transform.FindChild("Title").GetComponent<UILabel>();
            MemLockIcon[i] = MemStageBt[i].transform.FindChild("LockIcon").gameObject;
            MemStar[i] = new GameObject[3];
            for (int j = 0; j < 3; j++)
            {
                MemStar[i][j] = MemStageBt[i].transform.FindChild("Star/" + j).gameObject;
            }
            UIEventListener.Get(MemStageBt[i]).onClick = StageClick;
        }
        Init();
        // Shown only while the dungeon window is open (its Open shows it, Close hides it), as the hell part map.
        HidePartMapObj(false);
    }

    /// <summary>
    /// true shows the part map (the window opens or shows again), false hides it, as the hell part map.
    /// </summary>
    public void HidePartMapObj(bool State_)
    {
        if (MemWin != null)
        {
            MemWin.SetActive(State_);
        }
    }

    /// <summary>
    /// Shows one button per dungeon of the part map world*1000 + (level+1)*100 + area, with its
    /// stars, and places the leader on the next stage when it is on this map. questNum_ marks that
    /// stage for the quest navigation (0: none).
    /// </summary>
    public void SelectStageData(int mapNum_, int level_, uint questNum_, int worldNum_)
    {
        MemMapNum = mapNum_;
        MemLevel = level_;
        MemWorldNum = worldNum_;

        for (int i = 0; i < StageCount; i++)
        {
            MemStageBt[i].SetActive(false);
        }

        uint partMapID = (uint)(1000 * worldNum_ + (level_ + 1) * 100 + mapNum_);
        PartMapData partMap;
        if (!CSingleton<COtherXMLParser>.GetInst.MemPartMapData.TryGetValue(partMapID, out partMap))
        {
            Debug.LogError("잘못된 파트맵 번호 = " + partMapID);
            return;
        }

        uint nextStage = worldNum_ == 1 ? (uint)CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum : (uint)CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum2;
        CGUINormalDungoen dungeonWin = INGUIWinMgr.GetInst.FindWindow("CGUINormalDungoen") as CGUINormalDungoen;
        bool charOnMap = false;
        List<uint> stages = partMap.PartMapInDungeonID;
        for (int i = 0; i < stages.Count && i < StageCount; i++)
        {
            DungeonBase data = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(stages[i]);
            if (data == null)
            {
                continue;
            }
            MemStageBt[i].transform.localPosition = data.StagePos;
            MemStageName[i].text = "[FFE9B9]" + mapNum_ + "-" + (i + 1);

            int star = 0;
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int)stages[i]))
            {
                star = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)stages[i]].Star;
            }
            for (int j = 0; j < 3; j++)
            {
                MemStar[i][j].SetActive(j < star);
            }

            bool open = stages[i] <= nextStage;
            MemLockIcon[i].SetActive(!open);
            UIEventListener.Get(MemStageBt[i]).parameter = open ? stages[i] : null;

            if (questNum_ == stages[i])
            {
                CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemStageBt[i]);
            }
            if (stages[i] == nextStage && dungeonWin != null)
            {
                dungeonWin.CharPosToStateSelect(data.StagePos, true);
                charOnMap = true;
            }
            MemStageBt[i].SetActive(true);
        }
        if (!charOnMap && dungeonWin != null)
        {
            dungeonWin.CharPosToStateSelect(Vector3.zero, false);
        }
    }

    /// <summary>
    /// data_ is the dungeon id SelectStageData set on an open stage's button; a locked stage has none
    /// and tells to clear the previous stage first.
    /// </summary>
    private void StageClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        if (data_ == null)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(847),
                CSingleton<CStringManager>.GetInst.GetString(1681), CSingleton<CStringManager>.GetInst.GetString(836));
            return;
        }
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        INGUIWinMgr.GetInst.OpenWindow("CGUIDungeonPopup", data_, 0);
    }
}
