using UnityEngine;

public class CGUIConnectionReward : INGUIWin
{
}
