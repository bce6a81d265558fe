namespace Common
{
    /// <summary>
    /// Values are implicit and start at 0, so each trailing number is the enum value plus one.
    /// </summary>
    public enum eFormationSlot
    {
        Dungeon,               // 1 (던전) 
        infiniteTower,       // 2 (무한의 탑) 
        ArenaDef,               // 3 (아레나 방어) 
        ArenaAtt,               // 4 (아레나 공격) 
        TownDef1Wave,       // 5 (타운전 방어 1웨이브) 
        TownDef2Wave,       // 6 (타운전 방어 2웨이브) 
        TownAtt,               // 7 (타운전 공격) 
        WeekDun1_1,          // 8 (요일던전 화요일 방어 1) 
        WeekDun1_2,          // 9 (요일던전 화요일 방어 2) 
        WeekDun1_3,         // 10 (요일던전 화요일 방어 3) 
        WeekDun1_4,         // 11 (요일던전 화요일 방어 4) 
        WeekDun2_1,         // 12 (요일던전 수요일 방어 1) 
        WeekDun2_2,         // 13 (요일던전 수요일 방어 2) 
        WeekDun2_3,         // 14 (요일던전 수요일 방어 3) 
        WeekDun2_4,         // 15 (요일던전 수요일 방어 4) 
        HellDun,               // 16 (헬던전) 
        RaidDun,              // 17 (레이드 던전)
        GuildBattleDef,      // 18 (길드 배틀 방어)
        GuildBattleAtt,      // 19 (길드 배틀 공격)
        /// <summary>
        /// Equals the slot count, 19, only while it stays the last member.
        /// </summary>
        FormationMAX       // 19 (F) 
    }
}
