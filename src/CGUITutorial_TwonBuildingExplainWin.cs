using System.Text;
using UnityEngine;

/// <summary>
/// 특정 건물 클릭 시 설명 출력 클래스
/// </summary>
public class CGUITutorial_TwonBuildingExplainWin
{
    #region CENTER
    /// <summary> 튜토리얼 건물 설명 윈도우 GameObject </summary>
    GameObject MemWin;
    /// <summary> 튜토리얼 건물 설명 부모 객체 </summary>
    UISprite[] MemBuildingExplain = new UISprite[6];
    /// <summary> 튜토리얼 건물 설명 텍스트 </summary>
    UILabel[] MemBuildingExplainText = new UILabel[6];
    #endregion

    #region  CHAT
    /// <summary> 채팅 윈도우 한자씩 출력 시간 관리 </summary>
    float MemChatInterval = 0.05f;
    /// <summary> 튜토리얼 대사 </summary>
    string MemText = string.Empty;
    /// <summary> 설명 출력 중인 건물 번호 </summary>
    private int MemTabNumber;
    /// <summary>
    /// Holds the part of the text typed out so far; cleared only by StringBuilderClear.
    /// </summary>
    public StringBuilder MemStrBuilder = new StringBuilder();
    #endregion

    #region SYSTEM
    /// <summary>
    /// MemProcessNumber, MemTextStream, MemPrintTime and MemStreamIndex drive the letter-by-letter
    /// printing in TextPrint.
    /// </summary>
    private int MemProcessNumber;
    private bool MemTextStream;
    private float MemPrintTime;
    private int MemStreamIndex;
    #endregion

    /// <summary>
    /// 초기화
    /// </summary>
    /// <param name="obj_">대상 객체 </param>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        // Array order fixes the building numbers used by UIRenew: Temple is 1, Market is 6.
        MemBuildingExplain[0] = MemWin.transform.FindChild("Temple").GetComponent<UISprite>();
        MemBuildingExplain[1] = MemWin.transform.FindChild("Remains").GetComponent<UISprite>();
        MemBuildingExplain[2] = MemWin.transform.FindChild("Castle").GetComponent<UISprite>();
        MemBuildingExplain[3] = MemWin.transform.FindChild("Factory").GetComponent<UISprite>();
        MemBuildingExplain[4] = MemWin.transform.FindChild("Laboratory").GetComponent<UISprite>();
        MemBuildingExplain[5] = MemWin.transform.FindChild("Market").GetComponent<UISprite>();

        MemBuildingExplainText[0] = MemBuildingExplain[0].transform.FindChild("Label").GetComponent<UILabel>();
        MemBuildingExplainText[1] = MemBuildingExplain[1].transform.FindChild("Label").GetComponent<UILabel>();
        MemBuildingExplainText[2] = MemBuildingExplain[2].transform.FindChild("Label").GetComponent<UILabel>();
        MemBuildingExplainText[3] = MemBuildingExplain[3].transform.FindChild("Label").GetComponent<UILabel>();
        MemBuildingExplainText[4] = MemBuildingExplain[4].transform.FindChild("Label").GetComponent<UILabel>();
        MemBuildingExplainText[5] = MemBuildingExplain[5].transform.FindChild("Label").GetComponent<UILabel>();
    }

    /// <summary>
    /// 렌더링 시작
    /// </summary>
    public void Open()
    {
        // 튜토리얼 UI 랜더
        MemWin.SetActive(true);
    }

    /// <summary>
    /// 종료 후 UI 비활성화
    /// </summary>
    public void Close()
    {
        // Guarded because Close can be called before Init has assigned the window.
        if (null != MemWin)
            MemWin.SetActive(false);
    }

    /// <summary>
    /// 타운 튜토리얼 상시 업데이트
    /// </summary>
    public void UpDate()
    {
        TextPrint();
    }

    /// <summary>
    /// 타운 튜토리얼 건물 UI 설정 
    /// </summary>
    /// <param name="number_">UI 설정할 번호</param>
    public void UIRenew(int number_, string text_)
    {
        // number_ is 1-based; 1 to 6 select a building, anything else hides all six.
        MemTabNumber = number_ - 1;

        for (int i = 0; i < MemBuildingExplain.Length; i++)
        {
            if (number_ - 1 == i)
            {
                // Clearing before SetText restarts typing from the first letter of the new
                // building's text.
                StringBuilderClear();
                SetText(i);
                MemTextStream = true;
                MemBuildingExplainText[i].gameObject.SetActive(true);
                MemBuildingExplain[i].gameObject.SetActive(true);
            }

            else
            {
                MemBuildingExplainText[i].text = string.Empty;
                MemBuildingExplainText[i].gameObject.SetActive(false);
                MemBuildingExplain[i].gameObject.SetActive(false);
            }
        }
    }
    #region TEXT
    /// <summary>
    /// 채팅 윈도우 텍스트 출력
    /// </summary>
    void TextPrint()
    {
        if (MemTextStream)
        {
            // MemPrintTime is never reset, so after the first 0.05 seconds one character is added
            // every frame rather than every interval.
            MemPrintTime += Time.deltaTime;

            if (MemPrintTime >= MemChatInterval && MemText.Length != 0)
            {
                MemStrBuilder.Append(MemText[MemStreamIndex]);

                // A '[' starts a tag, such as a colour code, which is appended up to its closing
                // ']' in one step so a half tag is never shown.
                if (MemText[MemStreamIndex] == '[')
                {
                    while (MemText[MemStreamIndex] != ']' && MemStreamIndex + 1 < MemText.Length)
                    {
                        ++MemStreamIndex;
                        MemStrBuilder.Append(MemText[MemStreamIndex]);
                    }
                }

                // Pushes the partial text to the label of the building chosen in UIRenew.
                GetText(MemTabNumber);
                ++MemStreamIndex;

                if (MemStreamIndex >= MemText.Length)
                {
                    MemTextStream = false;
                }
            }
        }
    }

    public void StringBuilderClear()
    {
        MemStrBuilder.Remove(0, MemStrBuilder.Length);
        MemStreamIndex = 0;
    }

    /// <summary>
    /// Building index 0 to 5 maps to string ids 1 to 6.
    /// </summary>
    void SetText(int number_)
    {
        switch (number_)
        {
            case 0:
                MemText = CSingleton<CStringManager>.GetInst.GetLsmString(1);
                break;
            case 1:
                MemText = CSingleton<CStringManager>.GetInst.GetLsmString(2);
                break;
            case 2:
                MemText = CSingleton<CStringManager>.GetInst.GetLsmString(3);
                break;
            case 3:
                MemText = CSingleton<CStringManager>.GetInst.GetLsmString(4);
                break;
            case 4:
                MemText = CSingleton<CStringManager>.GetInst.GetLsmString(5);
                break;
            case 5:
                MemText = CSingleton<CStringManager>.GetInst.GetLsmString(6);
                break;    
        }

        MemTextStream = true;
    }

    void GetText(int number_)
    {
        switch (number_)
        {
            case 0:
                MemBuildingExplainText[0].text = MemStrBuilder.ToString();
                break;
            case 1:
                MemBuildingExplainText[1].text = MemStrBuilder.ToString();
                break;
            case 2:
                MemBuildingExplainText[2].text = MemStrBuilder.ToString();
                break;
            case 3:
                MemBuildingExplainText[3].text = MemStrBuilder.ToString();
                break;
            case 4:
                MemBuildingExplainText[4].text = MemStrBuilder.ToString();
                break;
            case 5:
                MemBuildingExplainText[5].text = MemStrBuilder.ToString();
                break;
        }
    }
    #endregion
}
