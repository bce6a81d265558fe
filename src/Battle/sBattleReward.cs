namespace Common
{
    /// <summary>
    /// Rewards and results of one dungeon battle. DungeonDataMgr fills the reward part from the
    /// enter answer (reward type 0 gives gold in MemRewardGold, other types a code in
    /// MemRewardCode); the battle frame adds the level, exp, stars and time and hands it to the
    /// CBattleReward window.
    /// </summary>
    public struct sBattleReward
    {
        public bool MemDataon;
        public int MemRewardType;
        public uint MemRewardCode;
        public int MemRewardGold;
        public int MemRewardCash;
        public int MemRewardHonor;
        public int MemGainGold;
        public int MemLunaPiece;
        public int MemDropMonsterPos;
        public int MemDropInfo;
        public int MemStartLevel;
        public float MemStartExp;
        public int MemLastLevel;
        public float MemLastExp;
        public int MemGainExp;
        public int MemStar;
        public string MemDungeonName;
        public string MemDungeonTime;
    }
}
