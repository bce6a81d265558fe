/*
 * Fills one row of the match-record list from the CMatchData record at this row's list index and
 * opens the record detail popup when the row is touched. Widgets are looked up lazily on the first
 * SetData, and the localized Win and Lose labels and the click binding are set up at that point
 * too. Each SetData then rewrites the opponent's leader icon, level, enchant, name, battle time,
 * gold change and the attack/defense and win/lose markers.
 */
using UnityEngine;

public class CGUIMatchRecordBar : cUIScrollListBase
{
    #region NGUI SETTING
    GameObject MemThisObj;
    private UITexture MemCharIcon;
    private UILabel MemLevel;
    private UILabel MemEnchant;
    private UILabel MemUserNicName;
    private UILabel MemTimeTxt;
    private UILabel MemGoldTxt;

    /// <summary>
    /// Index 0 is the attack marker and 1 the defense marker; exactly one is made active per
    /// record.
    /// </summary>
    private GameObject[] MemIconSet = new GameObject[2];
    /// <summary>
    /// Index 0 is the win label and 1 the lose label; their texts are set once in Init and only
    /// their visibility changes later.
    /// </summary>
    private GameObject[] MemResult = new GameObject[2];

    private GameObject MemTouch;
    #endregion

    #region VALUALBE
    private SMatchRecord MemData;

    #endregion

    public void Init()
    {
        MemThisObj = gameObject;
        MemCharIcon = MemThisObj.transform.FindChild("Char_Icon").GetComponent<UITexture>();
        MemLevel = MemThisObj.transform.FindChild("Char_Icon/Level_Text").GetComponent<UILabel>();
        MemEnchant = MemThisObj.transform.FindChild("Char_Icon/Enchant_Text").GetComponent<UILabel>();
        MemUserNicName = MemThisObj.transform.FindChild("Name_Text").GetComponent<UILabel>();
        MemTimeTxt = MemThisObj.transform.FindChild("Time_Text").GetComponent<UILabel>();
        MemGoldTxt = MemThisObj.transform.FindChild("Gold/Label").GetComponent<UILabel>();

        MemIconSet[0] = MemThisObj.transform.FindChild("AttackDefense/Attack").gameObject;
        MemIconSet[1] = MemThisObj.transform.FindChild("AttackDefense/Defense").gameObject;

        MemResult[0] = MemThisObj.transform.FindChild("WinLose/Win").gameObject;
        MemResult[1] = MemThisObj.transform.FindChild("WinLose/Lose").gameObject;

        // The result texts do not depend on the record, so they are set once here rather than on
        // every SetData.
        MemResult[0].GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1412);
        MemResult[0].GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1412);

        MemResult[1].GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1413);
        MemResult[1].GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1413);

        MemTouch = MemThisObj.transform.FindChild("BG").gameObject;
        // The handler reads ListItem.Index when the row is clicked, so it opens whatever record
        // the row shows at that moment.
        UIEventListener.Get(MemTouch).onClick = OpenInfoPopup;
    }

    public void SetData()
    {
        // Widgets and the click binding are set up only once; later calls just refresh the data.
        if (MemThisObj == null)
        {
            Init();
        }

        MemData = CSingleton<CMatchData>.GetInst.MemRecordData[ListItem.Index];

        #region MAIN CHAR
        // A leader code of 0 skips the texture update, so the icon keeps whatever texture it had
        // before.
        if (MemData.AnotherUser_LeaderSoldier_Code != 0)
        {
            MemCharIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.AnotherUser_LeaderSoldier_Code).MemTexture;
        }

        MemLevel.text = MemData.AnotherUser_LeaderSoldier_Level.ToString();

        if (MemData.AnotherUser_LeaderSoldier_Enchant != 0)
        {
            MemEnchant.text = "+" + MemData.AnotherUser_LeaderSoldier_Enchant;
        }
        else
        {
            MemEnchant.text = string.Empty;
        }

        #endregion
        #region TEXT

        MemUserNicName.text = "Lv." + MemData.AnotherUser_Level.ToString() + " " + MemData.username;
        // The battle time is turned into text by COtherConverter.AttTimetoString.
        MemTimeTxt.text = CSingleton<COtherConverter>.GetInst.AttTimetoString(MemData.battletime);

        // The colour tag is chosen by the sign of the gold change. Only positive values get an
        // explicit "+", while negative ones show the minus sign from formatting; for example 1500
        // gives "+1,500" and -300 gives "-300" with their separate colour tags (in a culture that
        // groups with commas).
        if (MemData.getgold == 0)
        {
            MemGoldTxt.text = "[FFF5E6]" + string.Format("{0:N0}", MemData.getgold);
        }
        else if (MemData.getgold < 0)
        {
            MemGoldTxt.text = "[FF4D1D]" + string.Format("{0:N0}", MemData.getgold);
        }
        else if (MemData.getgold > 0)
        {
            MemGoldTxt.text = "[7FBF55]+" + string.Format("{0:N0}", MemData.getgold);
        }

        

        #endregion
        #region OTHER_DATA
        // 0 : 공격 1: 방어
        if (MemData.battletype == 0)
        {
            MemIconSet[0].SetActive(true);
            MemIconSet[1].SetActive(false);
        }
        else
        {
            MemIconSet[0].SetActive(false);
            MemIconSet[1].SetActive(true);
        }
        // 0 : 승리 1 : 패배
        if (MemData.battlereward == 0)
        {
            MemResult[0].SetActive(true);
            MemResult[1].SetActive(false);
        }
        else
        {
            MemResult[0].SetActive(false);
            MemResult[1].SetActive(true);
        }
        #endregion
    }

    /// <summary>
    /// Passes the row index to the detail popup, which uses it to index MemRecordData.
    /// </summary>
    private void OpenInfoPopup(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        INGUIWinMgr.GetInst.OpenWindow("CGUIMatchRecordInfoPopup", ListItem.Index, 0);
    }
}
