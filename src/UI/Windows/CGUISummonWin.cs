using UnityEngine;

/// <summary>
/// Summon window.
/// </summary>
public class CGUISummonWin : INGUIWin
{}
