/*
 * Fills one row of the arena battle record list from the CRecordData at ListItem.Index and opens
 * the opponent's info popup when the row is tapped. SetData runs Init once and attaches
 * OpenInfoDelegate to the background, then rebinds MemData and the labels on each call.
 * OpenInfoDelegate reads MemData at tap time, so it shows the record last bound to this row. The
 * popup receives ClouseInfoDelegate, which closes it by the same window name.
 */
using UnityEngine;

public class CGUIRecordBar : cUIScrollListBase
{
    private GameObject          MemThisObj;

    private GameObject          MemTouchInfo;


    private UITexture           MemIcon;
    private UILabel             MemLevel;
    private UILabel             MemEnchant;
    private UILabel             MemName;
    private UILabel             MemTime;

    /// <summary>
    /// Index 0 holds the Lose object and index 1 the Win object; MemRankArrow and MemRankValue use
    /// the same 0 = Lose, 1 = Win order.
    /// </summary>
    private GameObject[]        MemResult = new GameObject[2];
    private GameObject[]        MemRankArrow = new GameObject[2];
    private UILabel[]           MemRankValue = new UILabel[2];

    private CRecordData         MemData;

    public CGUIRecordBar()
    {
    }

    public void Init()
    {
        MemThisObj = base.gameObject;
        MemTouchInfo = MemThisObj.transform.FindChild("BG").gameObject;
        
        MemIcon = MemThisObj.transform.FindChild("Char_Icon").GetComponent<UITexture>();
        MemLevel = MemIcon.transform.FindChild("Level_Text").GetComponent<UILabel>();
        MemEnchant = MemIcon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
        MemName = MemThisObj.transform.FindChild("Name_Text").GetComponent<UILabel>();
        MemTime = MemThisObj.transform.FindChild("Time_Text").GetComponent<UILabel>();
        
        MemResult[0] = MemThisObj.transform.FindChild("WinLose/Lose").gameObject;
        MemResult[1] = MemThisObj.transform.FindChild("WinLose/Win").gameObject;

        MemRankArrow[0] = MemThisObj.transform.FindChild("Rank/Lose").gameObject;
        MemRankArrow[1] = MemThisObj.transform.FindChild("Rank/Win").gameObject;

        MemRankValue[0] = MemRankArrow[0].transform.FindChild("Label").GetComponent<UILabel>();
        MemRankValue[1] = MemRankArrow[1].transform.FindChild("Label").GetComponent<UILabel>();
    }

    public void SetData()
    {
        // MemThisObj stays null until Init runs, so the lookups and the click handler are set up
        // only once per row object.
        if (MemThisObj == null)
        {
            Init();
            UIEventListener.Get(MemTouchInfo).onClick = OpenInfoDelegate;
        }
            
        // The result captions are reassigned on every call, so a rebind picks up the current
        // language: string 1411 goes to the Lose object and 1410 to the Win object.
        MemResult[0].GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1411);//방어 승리
        MemResult[0].GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1411);//방어 승리
        MemResult[1].GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1410);//방어 패배
        MemResult[1].GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1410);//방어 패배

        MemData = CSingleton<CArenaDataManager>.GetInst.GetRecordData()[ListItem.Index];

        MemIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.UserData.LeaderCode).MemTexture;

        MemLevel.text = CSingleton<CStringManager>.GetInst.GetString(1632) + MemData.UserData.LeaderLevel.ToString();

        // An enchant of 0 blanks the label instead of showing "+0".
        if (MemData.UserData.LeaderEnchant == 0)
        {
            MemEnchant.text = string.Empty;
        }
        else
        {
            MemEnchant.text = "+" + MemData.UserData.LeaderEnchant.ToString();
        }

        MemName.text = "Lv." + MemData.UserData.PlayerLevel.ToString() + " " + MemData.UserData.PlayerName;
        MemTime.text = CSingleton<COtherConverter>.GetInst.AttTimetoString(MemData.BattleTime);

        // Type 0 takes the defence branch and any other value the attack branch. Reward 0 shows
        // the Win object and Reward 1 the Lose object. RankGap appears only for defence with
        // Reward 0, on the Win arrow, and for attack with Reward 1, on the Lose arrow. A Reward
        // other than 0 or 1 changes no visibility, so a recycled row keeps the states of the
        // record it showed before.
        if (MemData.Type == 0)
        {
            //방어
            if (MemData.Reward == 0)
            {
                MemResult[0].SetActive(false);
                MemResult[1].SetActive(true);

                MemRankValue[0].text = string.Empty;
                MemRankValue[1].text = MemData.RankGap.ToString();

                MemRankArrow[0].SetActive(false);
                MemRankArrow[1].SetActive(true);
            }
            else if (MemData.Reward == 1)
            {
                MemResult[0].SetActive(true);
                MemResult[1].SetActive(false);

                MemRankValue[0].text = string.Empty;
                MemRankValue[1].text = string.Empty;

                MemRankArrow[0].SetActive(false);
                MemRankArrow[1].SetActive(false);
            }
        }
        else
        {
            //공격
            if (MemData.Reward == 0)
            {
                MemResult[0].SetActive(false);
                MemResult[1].SetActive(true);

                MemRankValue[0].text = string.Empty;
                MemRankValue[1].text = string.Empty;

                MemRankArrow[0].SetActive(false);
                MemRankArrow[1].SetActive(false);
            }
            else if (MemData.Reward == 1)
            {
                MemResult[0].SetActive(true);
                MemResult[1].SetActive(false);

                MemRankValue[0].text = MemData.RankGap.ToString();
                MemRankValue[1].text = string.Empty;

                MemRankArrow[0].SetActive(true);
                MemRankArrow[1].SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Opens the user info popup with the bound record's UserData, ClouseInfoDelegate as its close
    /// handler and a localized caption. The window name must match the one that ClouseInfoDelegate
    /// closes.
    /// </summary>
    private void OpenInfoDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI((int)Common.FModListUI.ClickNomal);
        INGUIWinMgr.GetInst.OpenWindow("CGUIArenaUserInfoPopup",
        new CArenaPopupData(MemData.UserData, ClouseInfoDelegate, CSingleton<CStringManager>.GetInst.GetString(335), false), 0);
    }

    private void ClouseInfoDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI((int)Common.FModListUI.ClickNomal);
        // Closes the popup by the same window name that OpenInfoDelegate used to open it.
        INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaUserInfoPopup");
    }
}
