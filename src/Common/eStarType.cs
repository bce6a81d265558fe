namespace Common
{
    public enum eStarType
    {
        Dungeon = 1,   //노멀+보스+지옥 
        Arena = 2,     //아레나
        Warfare = 3,   //타운
        Collection = 4, //획득형
        EventDun = 5,   //이벤트 던전
        /// <summary>
        /// Max follows EventDun, so it is 6.
        /// </summary>
        Max,
    }
}
