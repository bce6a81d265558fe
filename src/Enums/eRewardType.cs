/// <summary>
/// Dungeon enter reward kinds of the scripted tutorial dungeons (EnterInfo.RewardType); 0 is gold.
/// </summary>
public enum eRewardType : byte
{
    IT_SOLDIER = 1,
    IT_TOWNGOLD = 3,
}
