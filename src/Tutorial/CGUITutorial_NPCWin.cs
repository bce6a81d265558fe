using System.Text;
using UnityEngine;

/// <summary>
/// 튜토리얼 NPC 대화창 (lobby, battle and town tutorial windows): the NPC and its speech box,
/// typed letter by letter; the whole box is the button the tutorial steps bind.
/// </summary>
public class CGUITutorial_NPCWin
{
    GameObject MemWin;
    UISprite MemBgBtn;
    UILabel MemText;
    GameObject[] MemNpcType = new GameObject[2];

    float MemChatInterval = 0.05f;
    string MemTextAll = string.Empty;
    StringBuilder MemStrBuilder = new StringBuilder();
    bool MemTextStream;
    float MemPrintTime;
    int MemStreamIndex;

    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        MemBgBtn = MemWin.transform.FindChild("BG").GetComponent<UISprite>();
        MemText = MemWin.transform.FindChild("TalkBox/Label").GetComponent<UILabel>();
        // Type 0 shows the NPC on the left, type 1 on the right.
        MemNpcType[0] = MemWin.transform.FindChild("NPC_Left").gameObject;
        MemNpcType[1] = MemWin.transform.FindChild("NPC_Right").gameObject;
        MemText.text = string.Empty;
    }

    public void Open(byte type_)
    {
        MemWin.SetActive(true);
        for (int i = 0; i < MemNpcType.Length; i++)
        {
            MemNpcType[i].SetActive(i == type_);
        }
    }

    public void Close()
    {
        if (null != MemWin)
            MemWin.SetActive(false);
    }

    public void Update()
    {
        if (MemWin == null || !MemTextStream)
            return;

        MemPrintTime += Time.deltaTime;
        if (MemPrintTime >= MemChatInterval && MemTextAll.Length != 0)
        {
            MemPrintTime = 0f;
            MemStrBuilder.Append(MemTextAll[MemStreamIndex]);
            // A '[' carries its colour tag, up to the closing ']', with it.
            if (MemTextAll[MemStreamIndex] == '[')
            {
                while (MemTextAll[MemStreamIndex] != ']' && MemStreamIndex + 1 < MemTextAll.Length)
                {
                    ++MemStreamIndex;
                    MemStrBuilder.Append(MemTextAll[MemStreamIndex]);
                }
            }
            ++MemStreamIndex;
            MemText.text = MemStrBuilder.ToString();
        }
        if (MemStreamIndex >= MemTextAll.Length)
        {
            MemTextStream = false;
        }
    }

    public UISprite GetBgBtn()
    {
        return MemBgBtn;
    }

    /// <summary>
    /// Starts typing text_ from its first letter.
    /// </summary>
    public void TextUIRenew(string text_)
    {
        MemTextAll = text_ ?? string.Empty;
        MemStrBuilder.Remove(0, MemStrBuilder.Length);
        MemStreamIndex = 0;
        MemPrintTime = 0f;
        MemText.text = string.Empty;
        MemTextStream = MemTextAll.Length != 0;
    }

    /// <summary>
    /// true when the text was still typing: it is then shown whole, and the tap goes no further.
    /// </summary>
    public bool TextPrintSkip()
    {
        if (MemTextStream)
        {
            MemTextStream = false;
            MemStreamIndex = MemTextAll.Length;
            MemStrBuilder.Remove(0, MemStrBuilder.Length);
            MemStrBuilder.Append(MemTextAll);
            MemText.text = MemTextAll;
            return true;
        }
        return false;
    }
}
