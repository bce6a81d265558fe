/*
 * Lists the kinds of condition an achievement or quest can check, numbered from 0 in the order
 * shown.
 */
namespace Common
{
    /// <summary>
    /// Achievement/quest condition kinds.
    /// </summary>
    public enum eQuestConditionType
    {
        ClearDungeon,
        ClearTimeAttackDungeon,
        AttackAnotherPlayer,
        SuccessProtectVictory,
        SoldierUpgrade,
        UseItemEnhance,
    }
}
