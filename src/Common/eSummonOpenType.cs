/*
 * Summon open kinds: None is 0, then the six other kinds take 1 to 6.
 */
namespace Common
{
    public enum eSummonOpenType
    {
        None,
        ItemTypeOne,
        ItemTypeTwo,
        SoldierTypeOne,
        SoldierTypeTwo,
        GuildSoldierOne,
        GuildItemOne,
    }
}
