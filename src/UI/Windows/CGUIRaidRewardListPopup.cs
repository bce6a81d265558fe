using UnityEngine;

public class CGUIRaidRewardListPopup : INGUIWin
{
}
