using System.Text;
using UnityEngine;

/// <summary>
/// 네비게이션 튜토리얼 공통 부모 (CTutorial_Guild, CTutorial_DestinyTower, CTutorial_DailyDungeon,
/// CTutorial_FactoryInfo). CTutorialManager loads the prefab, starts the steps, ticks
/// TutorialUpdate every lobby frame and calls TutorialEnd when the tutorial stops. It also holds
/// the letter-by-letter text printing that the steps and the NPC view share.
/// </summary>
public class CTutorialBase
{
    /// <summary> 튜토리얼 프리팹 객체 </summary>
    public GameObject MemTutorialObj;
    /// <summary> 튜토리얼 프리팹 이름 </summary>
    public string MemPrefabName = string.Empty;
    /// <summary> 현재 튜토리얼 단계 </summary>
    public int MemProgressIndex;
    /// <summary> 투명 터치 막기 </summary>
    public GameObject MemAlpa;
    /// <summary> 검은 터치 막기 </summary>
    public GameObject MemBlack;

    #region TEXT
    /// <summary> 한 글자 출력 간격 </summary>
    public float MemChatInterval = 0.05f;
    /// <summary> 출력할 전체 텍스트 </summary>
    public string MemAniTxt = string.Empty;
    /// <summary> 지금까지 출력된 텍스트 </summary>
    public StringBuilder MemStrBuilder = new StringBuilder();
    public bool MemTextStream;
    public float MemPrintTime;
    public int MemStreamIndex;
    #endregion

    public virtual void TutorialPrefabLoad(string PrefabName_)
    {
        MemPrefabName = PrefabName_;
        MemTutorialObj = INGUIWinMgr.GetInst.GetTutorialObj(MemPrefabName, 1, UIAnchor.Side.Center);
        TutorialInit();
    }

    /// <summary>
    /// Resets the text printing; the steps call it after finding their own objects.
    /// </summary>
    public virtual void TutorialInit()
    {
        MemStrBuilder.Remove(0, MemStrBuilder.Length);
        MemStreamIndex = 0;
        MemPrintTime = 0f;
        MemTextStream = false;
    }

    public virtual void TutorialStart()
    {
        MemProgressIndex = 0;
        TutorialNextSet(MemProgressIndex);
    }

    public virtual void TutorialNextSet(int ProgressNum_)
    {
        MemProgressIndex = ProgressNum_;
    }

    public virtual void TutorialUpdate()
    {
    }

    /// <summary>
    /// Removes the prefab; the steps clear their own references before calling it.
    /// </summary>
    public virtual void TutorialEnd()
    {
        if (MemTutorialObj != null)
        {
            Object.Destroy(MemTutorialObj);
        }
        MemTutorialObj = null;
        MemAlpa = null;
        MemBlack = null;
    }

    /// <summary>
    /// Adds the next letter of MemAniTxt once MemChatInterval has passed; a '[' carries its
    /// seven-character colour tag with it. Returns the text printed so far.
    /// </summary>
    public virtual string TextPrint()
    {
        if (MemTextStream)
        {
            MemPrintTime += Time.deltaTime;

            if (MemPrintTime >= MemChatInterval && MemAniTxt.Length != 0)
            {
                MemPrintTime = 0f;
                MemStrBuilder.Append(MemAniTxt[MemStreamIndex]);

                if (MemAniTxt[MemStreamIndex] == '[')
                {
                    while (MemAniTxt[MemStreamIndex] != ']' && MemStreamIndex + 1 < MemAniTxt.Length)
                    {
                        ++MemStreamIndex;
                        MemStrBuilder.Append(MemAniTxt[MemStreamIndex]);
                    }
                }
                ++MemStreamIndex;
            }

            if (MemStreamIndex >= MemAniTxt.Length)
            {
                MemTextStream = false;
            }
        }

        return MemStrBuilder.ToString();
    }

    public virtual void TextAniInit(string Text_)
    {
        MemStrBuilder.Remove(0, MemStrBuilder.Length);
        MemStreamIndex = 0;
        MemPrintTime = 0f;

        MemAniTxt = Text_ ?? string.Empty;
        MemTextStream = true;
    }
}
