namespace Common
{
    /// <summary>
    /// Build target; picks the asset path.
    /// </summary>
    public enum eBuildType
    {
        Develop,
        Test,
        Stage,
        Live,
        I_Stage,
        I_Live,
        G_Stage,
    }
}
