using UnityEngine;

public class CGUIItemPromotionWin : INGUIWin
{
}
