using UnityEngine;

/// <summary>
/// Raid reward list popup.
/// </summary>
public class CGUIRaidRewardListPopup : INGUIWin
{}
