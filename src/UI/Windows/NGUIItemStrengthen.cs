using UnityEngine;

public class NGUIItemStrengthen : INGUIWin
{
}
