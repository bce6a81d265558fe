using UnityEngine;

/// <summary>
/// 튜토리얼 NPC 대화창: the NPC picture with a speech box whose text is typed out letter by
/// letter (the typing of CTutorialBase). The steps bind their own tap handler to
/// TouchEventObj and call ProgressTxt every frame.
/// </summary>
public class CTutorialNPCView : CTutorialBase
{
    GameObject MemNPCObj;
    GameObject MemTouch;
    UILabel MemTalkText;
    UILabel MemNameText;
    UITexture MemPortrait;

    /// <summary>
    /// Makes the NPC prefab under UI camera index_ (the steps use 1, over the tutorial prefab).
    /// </summary>
    public void CreateNPCObj(int index_)
    {
        MemNPCObj = INGUIWinMgr.GetInst.GetTutorialObj("Tutorial_NPC", index_, UIAnchor.Side.Center);
        MemTouch = MemNPCObj.transform.FindChild("TouchBg").gameObject;
        MemTalkText = MemNPCObj.transform.FindChild("TalkBox/Label").GetComponent<UILabel>();
        MemNameText = MemNPCObj.transform.FindChild("TalkBox/Name").GetComponent<UILabel>();
        MemPortrait = MemNPCObj.transform.FindChild("NPC").GetComponent<UITexture>();
        MemTalkText.text = string.Empty;
        TutorialInit();
        MemNPCObj.SetActive(false);
    }

    public GameObject TouchEventObj()
    {
        return MemTouch;
    }

    /// <summary>
    /// Starts typing text_ from its first letter.
    /// </summary>
    public void ViewNPC(string text_)
    {
        TextAniInit(text_);
        MemTalkText.text = string.Empty;
    }

    /// <summary>
    /// Name and picture of the speaker for the talk lines that carry them.
    /// </summary>
    public void SetSpeaker(string name_, string texName_)
    {
        MemNameText.text = name_ ?? string.Empty;
        if (!string.IsNullOrEmpty(texName_))
        {
            MemPortrait.mainTexture = CLoadAssetTexture.GetInstance.Load(texName_);
        }
    }

    /// <summary>
    /// true shows the NPC and its speech box, false takes them away.
    /// </summary>
    public void HideNPC(bool state_)
    {
        MemNPCObj.SetActive(state_);
    }

    /// <summary>
    /// Plays the NPC's entrance from the start.
    /// </summary>
    public void NpcAniStart()
    {
        Animator ani = MemPortrait.GetComponent<Animator>();
        if (ani != null)
        {
            ani.Play("Start", 0, 0f);
        }
    }

    /// <summary>
    /// Types the next letters into the speech box.
    /// </summary>
    public void ProgressTxt()
    {
        if (MemTalkText != null)
        {
            MemTalkText.text = TextPrint();
        }
    }

    /// <summary>
    /// false while the text is still typing, and then shows it whole at once; true when the
    /// whole text is shown, so the next tap may go on.
    /// </summary>
    public bool CanNext()
    {
        if (MemTextStream)
        {
            MemStrBuilder.Remove(0, MemStrBuilder.Length);
            MemStrBuilder.Append(MemAniTxt);
            MemStreamIndex = MemAniTxt.Length;
            MemTextStream = false;
            MemTalkText.text = MemAniTxt;
            return false;
        }
        return true;
    }

    public void DeleteNPC()
    {
        if (MemNPCObj != null)
        {
            Object.Destroy(MemNPCObj);
        }
        MemNPCObj = null;
        MemTouch = null;
        MemTalkText = null;
    }
}
