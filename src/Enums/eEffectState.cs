namespace Common
{
    /// <summary>
    /// Extra effect of an attack rank (CAcRank.EffectState1/2), as the data file stores it.
    /// </summary>
    public enum eEffectState
    {
        None,
        Damage,
        Defpierce,
    }
}
