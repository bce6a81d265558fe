/// <summary>
/// Item upgrade window tabs Tap0..Tap3; the tab index is cast straight to this enum.
/// </summary>
public enum eItemUpgradeTab
{
    Strengthen,
    Promotion,
    CombinationMat,
    CraftSkillBook,
}
