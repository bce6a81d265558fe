using UnityEngine;

/// <summary>
/// Nickname popup shown to a new account.
/// </summary>
public class CNGUICreateNick : INGUIWin
{}
