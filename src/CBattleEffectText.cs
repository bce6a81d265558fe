/*
 * Turns a string of digits into the matching characters of one of six ten-character sets, or into
 * a single marker character, for battle number and status text. Each call reuses one StringBuilder
 * held by the instance: it is cleared, filled by the branch that type_ selects, and copied out
 * with ToString. For the six digit sets, each input character is shifted by a fixed offset and
 * looked up in that set. A character with no match is dropped, so only '0' to '9' survive. The
 * Combo, Critical, Hit and Miss cases add characters from the four-entry marker table.
 */
using UnityEngine;
using System.Text;

/// <summary>
/// 전투 이펙트 텍스트를 컨트롤 해주는 클래스
/// </summary>
public class CBattleEffectText
{
    /// <summary>
    /// 글자타입
    /// </summary>
    private char[] MemBlue;
    /// <summary>
    /// 글자 
    /// </summary>
    private char[] MemGray;
    /// <summary>
    /// 글자 
    /// </summary>
    private char[] MemGreen;
    /// <summary>
    /// 글자 
    /// </summary>
    private char[] MemRed;
    /// <summary>
    /// 글자 
    /// </summary>
    private char[] MemYellow;
    /// <summary>
    /// 글자 타입
    /// </summary>
    private char[] MemEffectText;
    /// <summary> 
    /// 글자
    /// </summary>
    private char[] MemPurple;
    /// <summary>
    /// 텍스트 생성기
    /// </summary>
    private System.Text.StringBuilder MemBuilder;
    /// <summary>
    /// 텍스트
    /// </summary>
    private string MemTempValue;
    /// <summary>
    /// 생성자
    /// </summary>
    public CBattleEffectText()
    {       
        // Each set keeps its ten characters in the order of the digits they replace. The per-type
        // offsets in EffectTextPrint rely on this order and on each set being a consecutive run of
        // character codes.
        MemBlue = new char[10] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        // Gray through Purple start 17, 27, 49, 59 and 69 codes above '0' (48): 'A' is 65, 'K' is
        // 75, 'a' is 97, 'k' is 107 and 'u' is 117.
        MemGray = new char[10] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J' };
        MemGreen = new char[10] { 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T' };
        MemRed = new char[10] { 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j' };
        MemYellow = new char[10] {'k','l','m','n','o','p','q','r','s','t' };
        MemPurple = new char[10] { 'u', 'v', 'w', 'x', 'y', 'z', '{', '|', '}', '~' };
        // Marker characters: index 0 ends a combo count, 1 is Critical, 2 is Hit and 3 is Miss, as
        // the switch below uses them.
        MemEffectText = new char[4] { ':', ';', '<', '=' };
        MemBuilder = new StringBuilder();
        MemTempValue = string.Empty;
    }

    /// <summary>
    /// 전투 이펙트 텍스트 변환해주는 함수
    /// </summary>
    /// <param name="type_"> 출력하고 싶은 타입 </param>
    /// <param name="value_"> 해당 숫자 </param>
    /// <returns></returns>
    public string EffectTextPrint(Common.ePrintTextType type_, string value_)
    {
        // MemBuilder is reset here, so each call returns only the text of this call.
        MemBuilder.Length = 0;
        // A null value_ throws at the first Length read in the digit cases; Critical, Hit and Miss
        // never read it.
        MemTempValue = value_;
        // An ePrintTextType value with no case leaves the builder empty, so an empty string is
        // returned.
        switch (type_)
        {
            case Common.ePrintTextType.Blue:                
                // Blue uses no offset, so each digit matches itself. The output is the input with
                // every non-digit removed; for example, "1,250" gives "1250".
                for (int i = 0; i < MemTempValue.Length; i++)
                {
                    for (int j = 0; j < MemBlue.Length; j++)
                    {
                        int charCode = MemTempValue[i];
                        if (charCode.Equals(MemBlue[j]))
                        {
                            MemBuilder.Append(MemBlue[j]);
                            break;
                        }
                    }
                }            
                break;
            case Common.ePrintTextType.Gray:
                for (int i = 0; i < MemTempValue.Length; i++)
                {
                    for (int j = 0; j < MemGray.Length; j++)
                    {
                        int charCode = MemTempValue[i];
                        // Example: '7' is 55, and adding 17 gives 72, which is 'H', the eighth
                        // Gray entry.
                        charCode = charCode + 17;
                        if (charCode.Equals(MemGray[j]))
                        {
                            MemBuilder.Append(MemGray[j]);
                            break;
                        }
                    }
                }
                break;
            case Common.ePrintTextType.Green:
                for (int i = 0; i < MemTempValue.Length; i++)
                {
                    for (int j = 0; j < MemGreen.Length; j++)
                    {
                        int charCode = MemTempValue[i];
                        charCode = charCode + 27;
                        if (charCode.Equals(MemGreen[j]))
                        {
                            MemBuilder.Append(MemGreen[j]);
                            break;
                        }
                    }
                }
                break;
            case Common.ePrintTextType.Red:
                for (int i = 0; i < MemTempValue.Length; i++)
                {
                    for (int j = 0; j < MemRed.Length; j++)
                    {
                        int charCode = MemTempValue[i];
                        // Example: "30" becomes 51+49=100 'd' and 48+49=97 'a', giving "da".
                        charCode = charCode + 49;
                        if (charCode.Equals(MemRed[j]))
                        {
                            MemBuilder.Append(MemRed[j]);
                            break;
                        }
                    }
                }
                break;
            case Common.ePrintTextType.Yellow:
                for (int i = 0; i < MemTempValue.Length; i++)
                {
                    for (int j = 0; j < MemYellow.Length; j++)
                    {
                        int charCode = MemTempValue[i];
                        charCode = charCode + 59;
                        if (charCode.Equals(MemYellow[j]))
                        {
                            MemBuilder.Append(MemYellow[j]);
                            break;
                        }
                    }
                }
                break;
            case Common.ePrintTextType.Purple:
                for (int i = 0; i < MemTempValue.Length; i++)
                {
                    for (int j = 0; j < MemPurple.Length; j++)
                    {
                        int charCode = MemTempValue[i];
                        charCode = charCode + 69;
                        if (charCode.Equals(MemPurple[j]))
                        {
                            MemBuilder.Append(MemPurple[j]);
                            break;
                        }
                    }
                }
                break;
            // Combo writes the digits with the Purple set and then appends the marker ':'. An
            // empty value gives just ":".
            case Common.ePrintTextType.Combo:
                for (int i = 0; i < MemTempValue.Length; i++)
                {
                    for (int j = 0; j < MemPurple.Length; j++)
                    {
                        int charCode = MemTempValue[i];
                        charCode = charCode + 69;
                        if (charCode.Equals(MemPurple[j]))
                        {
                            MemBuilder.Append(MemPurple[j]);
                            break;
                        }
                    }
                }
                MemBuilder.Append(MemEffectText[0]);
                break;
            case Common.ePrintTextType.Critical:
                // Critical, Hit and Miss ignore value_ and return one marker character.
                MemBuilder.Append(MemEffectText[1]);
                break;
            case Common.ePrintTextType.Hit:
                MemBuilder.Append(MemEffectText[2]);
                break;
            case Common.ePrintTextType.Miss:
                MemBuilder.Append(MemEffectText[3]);
                break;
        }
        return MemBuilder.ToString();
    }
}
