/*
 * Walks the player through the guild screen as steps 0 to 8, with the current step held in
 * MemProgressIndex. NPC taps advance the dialogue steps, and clicks on the highlighted guild
 * button and tab copies advance the panel steps. After a guild-info request is sent,
 * TutorialUpdate polls until the guild window opens. Steps 5 and 7 switch the real guild window to
 * tabs 1 and 2 while their explanation plays. The tutorial is recorded as played once the guild
 * window opens and again in TutorialEnd.
 */
using UnityEngine;
using System.Text;
using System.Net.Sockets;
using Common;

public class CTutorial_Guild : CTutorialBase
{
    CTutorialNPCView MemNPC = null;

    /// <summary>
    /// Guild button image in Set1; its texture and label are filled in TutorialStart.
    /// </summary>
    UITexture MemGuildBtn = null;
    UILabel MemGuildBtnText = null;

    /// <summary>
    /// Labels on the tab copies in Set2 and Set3.
    /// </summary>
    UILabel[] MemTabText = new UILabel[2];

    GameObject[] MemSet = new GameObject[4];
    GameObject[] MemTab = new GameObject[2];

    public override void TutorialPrefabLoad(string PrefabName_)
    {
        MemPrefabName = "Tutorial_Guild";
        MemTutorialObj = INGUIWinMgr.GetInst.GetTutorialObj(MemPrefabName, 1, UIAnchor.Side.Center);

        MemNPC = new CTutorialNPCView();
        MemNPC.CreateNPCObj(1);

        TutorialInit();

        UIEventListener.Get(MemNPC.TouchEventObj()).onClick = NPCTuoch;
    }

    public override void TutorialInit()
    {
        MemAlpa = MemTutorialObj.transform.FindChild("AlpaBlock").gameObject;
        MemBlack = MemTutorialObj.transform.FindChild("BlackBlock").gameObject;

        // Fills MemSet[0..3] from Set1..Set4 and hides each; the do-while runs for SetIndex 1 to
        // 4.
        int SetIndex = 0;
        do
        {
            SetIndex++;
            MemSet[SetIndex - 1] = MemTutorialObj.transform.FindChild("Set" + SetIndex).gameObject;
            MemSet[SetIndex - 1].SetActive(false);
        }
        while (SetIndex + 1 <= MemSet.Length);

        // The child paths Set1, Set2 and Set3 are the same objects held in MemSet[0], MemSet[1]
        // and MemSet[2]. Set4 gets no click handler here.
        MemGuildBtn = MemTutorialObj.transform.FindChild("Set1/Texture").GetComponent<UITexture>();
        MemGuildBtnText = MemTutorialObj.transform.FindChild("Set1/Texture/GameObject/Label").GetComponent<UILabel>();

        MemTab[0] = MemTutorialObj.transform.FindChild("Set2/Btn_01").gameObject;
        MemTab[1] = MemTutorialObj.transform.FindChild("Set3/Btn_01").gameObject;

        MemTabText[0] = MemTutorialObj.transform.FindChild("Set2/Btn_01/Label").GetComponent<UILabel>();
        MemTabText[1] = MemTutorialObj.transform.FindChild("Set3/Btn_01/Label").GetComponent<UILabel>();

        UIEventListener.Get(MemTab[0]).onClick = NextTuoch;
        UIEventListener.Get(MemTab[1]).onClick = NextTuoch;
        UIEventListener.Get(MemGuildBtn.gameObject).onClick = NextTuoch;

        base.TutorialInit();
    }

    public override void TutorialStart()
    {
        MemProgressIndex = 0;

        // The button image is loaded by asset name each time the tutorial starts.
        MemGuildBtn.mainTexture = CLoadAssetTexture.GetInstance.Load("GuildIcon1");
        MemGuildBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1686);
        MemGuildBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1686);

        MemTabText[0].text = CSingleton<CStringManager>.GetInst.GetString(1902);
        MemTabText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1902);

        MemTabText[1].text = CSingleton<CStringManager>.GetInst.GetString(1903);
        MemTabText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1903);

        // Marks the Guild event-stack entry as finished at start; TutorialEnd does the same again.
        CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.Guild);
        TutorialNextSet(MemProgressIndex);

    }

    /// <summary>
    /// All three highlighted buttons share this handler, so the current step decides what a click
    /// does.
    /// </summary>
    private void NextTuoch(GameObject obj_, object data_)
    {
        switch (MemProgressIndex)
        {
            case 1:
                //길드 서버호출
                ServerManager.GetInst.SendGetGuildInfo();
                // The step is set directly instead of through TutorialNextSet, and step 2 has no
                // actions of its own. Further taps no longer match case 1, so the request is not
                // sent twice while TutorialUpdate waits for the window.
                MemProgressIndex = 2;
                break;
            case 4:
                TutorialNextSet(5);
                break;
            case 6:
                TutorialNextSet(7);
                break;
        }
    }

    /// <summary>
    /// Step 8 is not handled here, so NPC taps do nothing after the last panel is shown.
    /// </summary>
    private void NPCTuoch(GameObject obj_, object data_)
    {
        switch (MemProgressIndex)
        {
            case 0:
                TutorialNextSet(1);
                break;
            case 3:
                TutorialNextSet(4);
                break;
            case 5:
                TutorialNextSet(6);
                break;
            case 7:
                TutorialNextSet(8);
                break;
        }
    }

    public override void TutorialNextSet(int ProgressNum_)
    {

        // Unlike the other tutorials, no step here checks CanNext, so every matching tap advances
        // at once.
        switch (ProgressNum_)
        {
            case 0:
                MemAlpa.SetActive(true);
                // Dialogue is taken from tutorial dialogue entry 2034 by the current language
                // index.
                MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialDialogue[2034].Talk[(int)CStringManager.MemStringType]);
                MemNPC.HideNPC(true);
                break;

            case 1:
                MemAlpa.SetActive(false);
                MemBlack.SetActive(true);
                MemSet[0].SetActive(true);
                MemNPC.HideNPC(false);
                break;
            case 2:
                break;
            case 3:
                //튜토리얼 저장
                MemBlack.SetActive(false);
                // Saving here records the tutorial as played once the guild window is open, even
                // if the remaining steps are never finished.
                CTutorialManager.GetInst.SaveTutorialPlay(eTutorialNavi.Tutorial_Guild);
                MemAlpa.SetActive(false);
                MemSet[0].SetActive(false);
                MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialDialogue[2035].Talk[(int)CStringManager.MemStringType]);
                MemNPC.HideNPC(true);
                break;
            case 4:
                MemNPC.HideNPC(false);
                MemSet[1].SetActive(true);
                break;
            case 5:
                MemSet[1].SetActive(false);
                MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialDialogue[2036].Talk[(int)CStringManager.MemStringType]);
                MemNPC.HideNPC(true);
                (INGUIWinMgr.GetInst.MemWinList["CNGUIGuildWin"] as CNGUIGuildWin).MoveTab(1);
                break;
            case 6:
                MemNPC.HideNPC(false);
                MemSet[2].SetActive(true);
                break;
            case 7:
                MemSet[2].SetActive(false);
                MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialDialogue[2037].Talk[(int)CStringManager.MemStringType]);
                MemNPC.HideNPC(true);
                (INGUIWinMgr.GetInst.MemWinList["CNGUIGuildWin"] as CNGUIGuildWin).MoveTab(2);
                break;
            case 8:
                MemNPC.HideNPC(false);
                MemSet[3].SetActive(true);
                break;
        }

        MemProgressIndex = ProgressNum_;
    }

    public override void TutorialUpdate()
    {
        if (MemNPC != null)
        {
            MemNPC.ProgressTxt();
        }

        if (MemProgressIndex == 2)
        {
            // ContainsKey guards the lookup, so no access is made before the guild window has been
            // registered.
            if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CNGUIGuildWin") && INGUIWinMgr.GetInst.MemWinList["CNGUIGuildWin"].MemOpen)
            {
                TutorialNextSet(3);
            }
        }
    }

    /// <summary>
    /// After this MemSet is null, so TutorialInit cannot run again on this instance without a new
    /// array.
    /// </summary>
    public override void TutorialEnd()
    {
        if (MemNPC != null)
        {
            MemNPC.DeleteNPC();
            MemNPC = null;
        }

        if (MemSet != null)
        {
            int SIndex = 0;
            do
            {
                MemSet[SIndex] = null;
                SIndex++;
            }
            while (SIndex < MemSet.Length);

            MemSet = null;
            MemProgressIndex = 0;
        }

        // Saves again, so the tutorial counts as played even if it ended before step 3.
        CTutorialManager.GetInst.SaveTutorialPlay(eTutorialNavi.Tutorial_Guild);
        CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.Guild);
        base.TutorialEnd();
    }

    /// <summary>
    /// Attached to no object in this class.
    /// </summary>
    void BlockTuoch(GameObject obj_, object data_) { }

}
