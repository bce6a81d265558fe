namespace Common
{
    /// <summary>
    /// Base effect of an attack rank (CAcRank.BaseEffect).
    /// </summary>
    public enum eBaseEffect
    {
        Normal,
    }
}
