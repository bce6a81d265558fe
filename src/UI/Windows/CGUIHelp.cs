using UnityEngine;

/// <summary>
/// Help popup: shows the help text of the content it is opened for.
/// </summary>
public class CGUIHelp : INGUIWin
{}
