/*
 * Runs a short tutorial, steps 0 to 3, that explains two icons using typewriter-style label text.
 * Step 0 shows NPC dialogue, and an NPC tap opens step 1. In steps 1 and 2, a tap on the
 * transparent blocking layer advances, while TutorialUpdate writes the growing text from TextPrint
 * into that step's label every frame. Step 3 shows closing dialogue, and a final NPC tap starts
 * the end tutorial and records this one as played.
 */
using UnityEngine;
using System.Text;
using System.Net.Sockets;
using System.Collections.Generic;
using Common;

public class CTutorial_FactoryInfo : CTutorialBase
{
    CTutorialNPCView MemNPC = null;

    //튜토리얼 연출 패널
    GameObject[] MemSet = new GameObject[2];
    /// <summary>
    /// Explanation label in Set1, written by the typewriter during step 1; MemItemIconInfoTxt does
    /// the same for Set2 in step 2.
    /// </summary>
    UILabel MemSkillBookIconInfoTxt = null;
    UILabel MemItemIconInfoTxt = null;

    public override void TutorialPrefabLoad(string PrefabName_)
    {
        MemPrefabName = "Tutorial_FactoryInfo";
        //여기서 초기화
        MemTutorialObj = INGUIWinMgr.GetInst.GetTutorialObj(MemPrefabName, 1, UIAnchor.Side.Center);

        //NPC 초기화 
        MemNPC = new CTutorialNPCView();
        MemNPC.CreateNPCObj(1);

        TutorialInit();

        UIEventListener.Get(MemNPC.TouchEventObj()).onClick = NPCTuoch;
    }

    public override void TutorialInit()
    {
        // Same lookup as the other tutorials, but over two panels: Set1 and Set2 go into MemSet[0]
        // and MemSet[1].
        int SetIndex = 0;
        do
        {
            SetIndex++;
            MemSet[SetIndex - 1] = MemTutorialObj.transform.FindChild("Set" + SetIndex).gameObject;
            MemSet[SetIndex - 1].SetActive(false);
        }
        while (SetIndex + 1 <= MemSet.Length);

        MemBlack = MemTutorialObj.transform.FindChild("BlackBlock").gameObject;
        MemAlpa = MemTutorialObj.transform.FindChild("AlpaBlock").gameObject;

        // Here the block handler is what advances steps 1 and 2.
        UIEventListener.Get(MemAlpa).onClick = BlockTuoch;
        UIEventListener.Get(MemBlack).onClick = BlockTuoch;

        // Both layers start hidden; step 0 turns the black one on.
        MemBlack.SetActive(false);
        MemAlpa.SetActive(false);

        MemSkillBookIconInfoTxt = MemSet[0].transform.FindChild("LableSet/Explain_0/Label").GetComponent<UILabel>();
        MemItemIconInfoTxt = MemSet[1].transform.FindChild("LableSet/Explain_0/Label").GetComponent<UILabel>();
    }

    public override void TutorialStart()
    {
        MemProgressIndex = 0;

        TutorialNextSet(MemProgressIndex);

    }

    public override void TutorialUpdate()
    {
        if (MemNPC != null)
        {
            MemNPC.ProgressTxt();
        }

        // Only the label of the active step is rewritten, so the other label keeps whatever it
        // last held.
        switch (MemProgressIndex)
        {
            case 1:
                MemSkillBookIconInfoTxt.text = TextPrint();
                break;

            case 2:
                MemItemIconInfoTxt.text = TextPrint();
                break;
        }
    }

    public override void TutorialEnd()
    {
        MemNPC.DeleteNPC();
        MemNPC = null;

        int maxset = MemSet.Length;
        int SIndex = 0;
        do
        {
            MemSet[SIndex] = null;
            SIndex++;
        }
        while (SIndex < maxset);

        MemSet = null;

        MemProgressIndex = 0;

        MemSkillBookIconInfoTxt = null;
        MemItemIconInfoTxt = null;
        base.TutorialEnd();
    }

    /// <summary>
    /// Appends at most one visible unit per call and returns everything printed so far.
    /// </summary>
    public override string TextPrint()
    {
        if (MemTextStream)
        {
            MemPrintTime += Time.deltaTime;

            // Nothing is appended until MemPrintTime reaches MemChatInterval, and an empty
            // MemAniTxt never appends anything.
            if (MemPrintTime >= MemChatInterval && MemAniTxt.Length > 0)
            {
                MemStrBuilder.Append(MemAniTxt[MemStreamIndex]);

                //문자열 출력도중에 기호가 나타나면 문자열 판독기를 끈다
                if (MemAniTxt[MemStreamIndex] == '[')
                {
                    // Copies a bracketed run in one call. For "a[b]c": call 1 appends 'a'; call 2
                    // appends "[b]" and leaves the index at 4; call 3 appends 'c', the index
                    // reaches 5 and streaming stops. An unclosed '[' stops at the last character
                    // because of the bounds test.
                    while (MemAniTxt[MemStreamIndex] != ']' && MemStreamIndex + 1 < MemAniTxt.Length)
                    {
                        MemStreamIndex++;
                        MemStrBuilder.Append(MemAniTxt[MemStreamIndex]);
                    }
                }

                MemStreamIndex++;

                if ((MemStreamIndex) >= MemAniTxt.Length)
                {
                    MemTextStream = false;
                }
            }
        }
        // Still returns the full built text after streaming stops, so the label keeps showing it.
        return MemStrBuilder.ToString();
    }

    /// <summary>
    /// Restarts the stream from the first character of Text_; MemPrintTime is not touched here.
    /// </summary>
    public override void TextAniInit(string Text_)
    {

        MemStrBuilder.Remove(0, MemStrBuilder.Length);
        MemStreamIndex = 0;

        MemAniTxt = Text_;
        MemTextStream = true;
    }

    /// <summary>
    /// MemProgressIndex is set only at the end, so if step 1 returns early on CanNext, the step
    /// stays at 0 and the NPC tap can be repeated.
    /// </summary>
    public override void TutorialNextSet(int ProgressNum_)
    {
        switch (ProgressNum_)
        {
            case 0:
                MemBlack.SetActive(true);
                MemAlpa.SetActive(false);
                MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialData[64].Text[(int)CStringManager.MemStringType]);
                MemNPC.HideNPC(true);
                break;

            case 1:
                if (MemNPC.CanNext() == true)
                {
                    MemNPC.HideNPC(false);
                }
                else
                {
                    return;
                }
                {
                    MemBlack.SetActive(false);
                    MemAlpa.SetActive(true);
                    // The label is blanked and the typewriter restarted with string 1344 before
                    // the panel appears, so the text builds up from its first character.
                    TextAniInit(CSingleton<CStringManager>.GetInst.GetString(1344));
                    MemSkillBookIconInfoTxt.text = string.Empty;
                    MemSkillBookIconInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1344);
                    MemSet[0].SetActive(true);
                }
                break;

            case 2:
                MemSet[0].SetActive(false);
                MemBlack.SetActive(false);
                MemAlpa.SetActive(true);
                // Step 2 does not check CanNext; it swaps panels and restarts the typewriter with
                // string 1345.
                TextAniInit(CSingleton<CStringManager>.GetInst.GetString(1345));
                MemItemIconInfoTxt.text = string.Empty;
                MemItemIconInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1345);
                MemSet[1].SetActive(true);
                break;

            case 3:
                MemBlack.SetActive(true);
                MemAlpa.SetActive(false);
                MemSet[1].SetActive(false);

                MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialData[65].Text[(int)CStringManager.MemStringType]);
                MemNPC.HideNPC(true);
                break;

        }

        MemProgressIndex = ProgressNum_;
    }

    private void NextTuoch(GameObject obj_, object data_)
    {
    }

    /// <summary>
    /// Step 3 only ends the tutorial when CanNext allows it; otherwise the tap is ignored and can
    /// be repeated.
    /// </summary>
    private void NPCTuoch(GameObject obj_, object data_)
    {
        switch (MemProgressIndex)
        {
            case 0:
                TutorialNextSet(1);
                break;
            case 3:
                if (MemNPC.CanNext() == true)
                {
                    MemNPC.HideNPC(false);
                }
                else
                {
                    return;
                }

                MemBlack.SetActive(false);
                MemAlpa.SetActive(false);
                MemSet[1].SetActive(false);
                CTutorialManager.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
                CTutorialManager.GetInst.SaveTutorialPlay(eTutorialNavi.Tutorial_FactoryInfo);
                break;
        }
    }

    /// <summary>
    /// The transparent layer is active in steps 1 and 2, so a tap anywhere advances, even before
    /// the text has finished printing.
    /// </summary>
    private void BlockTuoch(GameObject obj_, object data_)
    {
        switch (MemProgressIndex)
        {
            case 1:
                TutorialNextSet(2);
                break;

            case 2:
                TutorialNextSet(3);
                break;

        }
    }
}
