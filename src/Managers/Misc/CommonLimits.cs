namespace Common
{
    /// <summary>
    /// Soldier level and enchant limits that the soldier upgrade window sorts and filters by.
    /// </summary>
    public partial class Define
    {
        /// <summary>Level cap before transcendence (CSoldierDataManager's base max level).</summary>
        public const int CharacterLevelMax = 30;
        /// <summary>Highest level reachable: the base cap plus 2 for each of the 5 transcendences.</summary>
        public const int LevelMax = 40;
        /// <summary>Highest enchant a soldier reaches (CSoldierDataManager's max enchant).</summary>
        public const int CreateEnchantMax = 5;
    }
}

/// <summary>
/// Scene ids the settings manager checks: the push option is not handed to the platform SDK while
/// the intro (logos) runs, where the settings are first applied before the SDK has started.
/// </summary>
public static class EnumSceneId
{
    public const Common.eSceneID Goods = Common.eSceneID.Frame_Intro;
}
