namespace Common
{
    /// <summary>
    /// Steps of the end-of-battle effect.
    /// </summary>
    public enum eEndBattleEffect
    {
        None,
        SlowDamage,
        MoveCenter,
        ViectoryPose,
        Reward,
    }
}
