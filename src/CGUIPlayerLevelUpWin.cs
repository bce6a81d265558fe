/*
 * Shows the player level-up window: an NPC slides and fades in, an effect plays, and a localized
 * message is typed out one character at a time. Open rewinds the tweens, clears the typing buffer
 * and loads the texts before base.Open. The per-frame Update then advances the typing through
 * TextPrint. Clicking the text background asks the window manager to close this window by name.
 * Close stops the effect, sets tutorial checking back to NeedCheck and ends the level-up entry of
 * the event stack.
 */
using System.Text;
using Common;
using UnityEngine;

public class CGUIPlayerLevelUpWin : INGUIWin
{
    private UITexture MemNpc;

    private UILabel MemContents;

    private UILabel MemNpcName;

    private GameObject MemEft;

    private UISprite MemTextBg;

    /// <summary>
    /// True while characters remain to be typed; Open sets it, and TextPrint clears it once the
    /// last character is shown.
    /// </summary>
    private bool MemTextStream;

    private float MemPrintTime;

    /// <summary>
    /// Seconds between typed characters. At 0.05 this gives about 20 characters per second, but at
    /// most one step happens per frame, so a low frame rate types more slowly.
    /// </summary>
    private float MemChatInterval = 0.05f;

    public StringBuilder MemStrBuilder = new StringBuilder();

    /// <summary>
    /// Position in MemText of the next character to append.
    /// </summary>
    private int MemStreamIndex;

    private string MemText = string.Empty;

    public override void Init()
    {
        MemNpc = MemWin.transform.FindChild("NPC").GetComponent<UITexture>();
        MemNpc.mainTexture = CLoadAssetTexture.GetInstance.Load("dorocy");
        MemContents = MemWin.transform.FindChild("Text_Bg/Label_Contents").GetComponent<UILabel>();
        MemNpcName = MemWin.transform.FindChild("Text_Bg/Label_Name").GetComponent<UILabel>();
        MemEft = MemWin.transform.FindChild("QuestClear/sfx-ui@playerlevelup").gameObject;
        MemTextBg = MemWin.transform.FindChild("Text_Bg").GetComponent<UISprite>();
        UIEventListener.Get(MemTextBg.gameObject).onClick = Btn;
        base.Init();
    }

    public override void Open()
    {
        NpcAniStart();
        MemTextStream = true;
        MemEft.SetActive(true);
        // Clearing the buffer and index before TextSetting loads the new text makes a second open
        // restart typing from the first character.
        StringBuilderClear();
        TextSetting();
        FModManager.GetInstance.PlaySoundUI(6014u);
        // Tutorial prompts are set not to play while this window is open; Close sets the state
        // back to NeedCheck.
        CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTutorialState = eLobbyTutorialState.NoPlay;
        base.Open();
    }

    public override void Close()
    {
        MemEft.SetActive(false);
        CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTutorialState = eLobbyTutorialState.NeedCheck;
        base.Close();
        // Called after base.Close, reporting the PlayerLevelUp event as finished to the event
        // stack.
        CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(Common.eEventStack.PlayerLevelUp);
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void Update()
    {
        TextPrint();
    }

    public void NpcAniStart()
    {
        // Rewinding before Play(true) makes each open replay the entrance from its start rather
        // than from where the last run ended.
        MemNpc.GetComponent<TweenPosition>().ResetToBeginning();
        MemNpc.GetComponent<TweenAlpha>().ResetToBeginning();
        MemNpc.GetComponent<TweenPosition>().Play(true);
        MemNpc.GetComponent<TweenAlpha>().Play(true);
    }

    private void TextSetting()
    {
        MemNpcName.text = CSingleton<CStringManager>.GetInst.GetLsmString(64);
        MemText = CSingleton<CStringManager>.GetInst.GetLsmString(46);
    }

    public void StringBuilderClear()
    {
        MemStrBuilder.Remove(0, MemStrBuilder.Length);
        MemStreamIndex = 0;
    }

    private void TextPrint()
    {
        if (MemTextStream)
        {
            MemPrintTime += Time.deltaTime;
            // The length check keeps an empty message from indexing MemText. With the text "Hi",
            // one tick appends 'H', the next appends 'i' and ends streaming.
            if (MemPrintTime >= MemChatInterval && MemText.Length != 0)
            {
                MemPrintTime = 0f;
                MemStrBuilder.Append(MemText[MemStreamIndex]);
                // An NGUI colour tag such as [ff0000] or [-] is appended whole, up to its closing
                // ']', which keeps partial tags from showing as raw text.
                if (MemText[MemStreamIndex] == '[')
                {
                    // For "A[ff0000]B", one tick shows 'A', the next the whole tag, and the third
                    // 'B'. The bound stops at the last character, so an unclosed '[' appends the
                    // rest of the text in one step.
                    while (MemText[MemStreamIndex] != ']' && MemStreamIndex + 1 < MemText.Length)
                    {
                        MemStreamIndex++;
                        MemStrBuilder.Append(MemText[MemStreamIndex]);
                    }
                }
                MemContents.text = MemStrBuilder.ToString();
                MemStreamIndex++;
                if (MemStreamIndex >= MemText.Length)
                {
                    MemTextStream = false;
                }
            }
        }
    }

    private void Btn(GameObject ptr_, object obi_)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUIPlayerLevelUpWin");
        // Set right after the close request; the lobby reads this flag from CLobbyManager.
        CSingleton<CLobbyManager>.GetInst.MemPlayerLevelUpEftChcek = true;
    }
}
