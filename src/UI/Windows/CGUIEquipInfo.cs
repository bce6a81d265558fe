using UnityEngine;

public class CGUIEquipInfo : INGUIWin
{
}
