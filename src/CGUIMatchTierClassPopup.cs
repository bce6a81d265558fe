/*
 * Shows the tier-class popup. Init caches eight fixed rows, each with an icon and three labels.
 * Every Open refills the rows from MemRankList before base.Open runs. The close button plays a
 * sound and closes the window by name, and LanguageSetting sets the title's text and size.
 */
using UnityEngine;

public class CGUIMatchTierClassPopup : INGUIWin
{
    UILabel MemTitle;
    GameObject MemXBtn;

    /// <summary>
    /// Eight rows, found as Body/Grid/01_Class to 08_Class; the "0" prefix is joined as plain text,
    /// so the name pattern holds only for single-digit row numbers.
    /// </summary>
    GameObject[] MemTierInfoSet = new GameObject[8];

    UITexture[] MemIcon = new UITexture[8];
    UILabel[] MemTierName = new UILabel[8];
    UILabel[] MemTierScore = new UILabel[8];
    UILabel[] MemTierRank = new UILabel[8];

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemXBtn).onClick = CloseBtn;

        for (int i = 0; i < MemTierInfoSet.Length; i++)
        {
            MemTierInfoSet[i] = MemWin.transform.FindChild("Body/Grid/0" + (i + 1).ToString() + "_Class").gameObject;

            MemIcon[i] = MemTierInfoSet[i].transform.FindChild("Texture").GetComponent<UITexture>();
            MemTierName[i] = MemTierInfoSet[i].transform.FindChild("Label_Name").GetComponent<UILabel>();
            MemTierScore[i] = MemTierInfoSet[i].transform.FindChild("Grid/02_Label_Info").GetComponent<UILabel>();
            MemTierRank[i] = MemTierInfoSet[i].transform.FindChild("Grid/01_Label_Rank").GetComponent<UILabel>();
        }

        base.Init();
    }

    public override void Open()
    {
        // Rows are refilled on every open, before base.Open runs.
        DataSetting();

        base.Open();
    }

    public void DataSetting()
    {
        // Entry i fills row i, and rows past the list's count keep their earlier contents.
        for (int i = 0; i < CSingleton<COtherXMLParser>.GetInst.MemRankList.Count; i++)
        {
            MemIcon[i].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.MemRankList[i].IconNum;
            MemTierName[i].text = CSingleton<COtherXMLParser>.GetInst.MemRankList[i].Name[(int)CStringManager.MemStringType];
            MemTierScore[i].text = CSingleton<COtherXMLParser>.GetInst.MemRankList[i].Text1[(int)CStringManager.MemStringType];
            
            // The literal text "null" in Text2 for the selected string type hides the rank label;
            // any other value shows the label and becomes its text.
            if (string.Equals(CSingleton<COtherXMLParser>.GetInst.MemRankList[i].Text2[(int)CStringManager.MemStringType], "null"))
            {
                MemTierRank[i].gameObject.SetActive(false);
            }
            else
            {
                // Re-enabled explicitly, since an earlier fill may have hidden this row's label.
                MemTierRank[i].gameObject.SetActive(true);
                MemTierRank[i].text = CSingleton<COtherXMLParser>.GetInst.MemRankList[i].Text2[(int)CStringManager.MemStringType];
            }
        }
    }
    
    public override void Open(object value_)
    {
        Open();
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

    void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchTierClassPopup");
    }

    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(2739);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2739);
    }
}
