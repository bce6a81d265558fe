/// <summary>
/// Shared string table ids (CStringManager.GetString): the item buttons as CGUIBottomItemPopup
/// reads them by number (145 enhance below the enchant limit, 146 equip, 150 upgrade at it), and
/// 1701, the "Complete" label of the random level-up block (1697..1701).
/// </summary>
public enum ECommonString
{
    STRENGTHEN = 145,
    EQUIP_ITEM = 146,
    UPGRADE = 150,
    eRANDOM_LEVEL_UP_RESULT_WINDOW_BUTTON_LABEL = 1701,
}
