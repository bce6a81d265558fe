/*
 * Wires up an event dungeon reward panel and fills it in. SetObj must run first: it finds the
 * three reward icons, the grid and the background, and sets the click handler. SetData then shows
 * one icon for each item reward of the given dungeon, lays out the grid again, and stores the
 * dungeon ID on the background's listener for the handler.
 */
using UnityEngine;

public class CEventDunReward  {

    GameObject MemBg;
    UITexture[] MemIcon = new UITexture[3];
    UIGrid MemGrid;

    public CEventDunReward()
    { }

	public void SetObj(GameObject obj_, UIEventListener.VoidDelegate rewarddelegate_)
    {
        // With i + 1, the child paths are "Grid/01_Reward", "Grid/02_Reward" and "Grid/03_Reward".
        // The slot count comes from the fixed MemIcon array.
        for (int i = 0; i < MemIcon.Length; ++i)
        {
            MemIcon[i] = obj_.transform.FindChild("Grid/0" + (i + 1) + "_Reward").GetComponent<UITexture>();
        }

        MemBg = obj_.transform.FindChild("BG").gameObject;
        MemGrid = obj_.transform.FindChild("Grid").GetComponent<UIGrid>();

        UIEventListener.Get(MemBg).onClick = rewarddelegate_;
    }

	public void SetData(uint id_)
    {
        // An ID with no dungeon data leaves the icons, grid and click parameter as they were.
        var dungeon_ = COtherXMLParser.GetInst.GetDungeonBaseData(id_);

        if (dungeon_ != null)
        {
            for (int i = 0; i < MemIcon.Length; ++i)
            {
                // Icons beyond the number of rewards are hidden, and the others are turned back
                // on, so reusing the panel for a dungeon with more rewards shows every reward.
                if (i >= dungeon_.MemItemReward.Count)
                {
                    MemIcon[i].gameObject.SetActive(false);
                    continue;
                }

                MemIcon[i].gameObject.SetActive(true);
                MemIcon[i].sellectTextureNum = COtherXMLParser.GetInst.MemDungeonItemRewardInfo[dungeon_.MemItemReward[i]].Icon;
            }

            MemGrid.Reposition();

            // The background's listener carries the dungeon ID, so the delegate given to SetObj
            // can tell which dungeon was clicked.
            UIEventListener.Get(MemBg).parameter = dungeon_.DungeonID;
        }
    }

    public void TextSetting()
    {
    }
}
