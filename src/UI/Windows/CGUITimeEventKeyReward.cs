using UnityEngine;

public class CGUITimeEventKeyReward : INGUIWin
{
}
