namespace Common
{
    /// <summary>
    /// Values are implicit from 0, so Frame_Battle is 5; reordering changes every later ID.
    /// </summary>
    public enum eSceneID
    {
        ///<summary>
        /// 인트로 프레임 번호. Frame_Intro
        ///</summary>
        Frame_Intro,

        ///<summary>
        /// 패스 프레임 번호. Frame_Path
        ///</summary>
        Frame_Path,

        ///<summary>
        /// 타이틀 프레임 번호. Frame_Title
        ///</summary>
        Frame_Title,

        ///<summary>
        /// 타이틀 프레임 번호. Frame_Lobby
        ///</summary>
        Frame_Lobby,

        ///<summary>
        /// 로드되는 프레임
        ///</summary>
        Frame_Load,

        ///<summary>
        /// 전투 프레임
        ///</summary>
        Frame_Battle,

        /// <summary>
        /// 타운프레임 
        /// </summary>
        Frame_Town_0,

        /// <summary>
        /// 공성전 프레임
        /// </summary>
        Frame_Warfare,

        /// <summary>
        /// 아레나.
        /// </summary>
        Frame_Arena,

        /// <summary>
        /// 친구타운.
        /// </summary>
        Frame_FriendTown,

        /// <summary>
        /// 레이드 전용 타운.
        /// </summary>
        Frame_Raid,

        Frame_GuildBattle,

        /// <summary>
        /// Equals the scene count, 12, while it stays last; add new scenes above it, after
        /// Frame_GuildBattle at 11.
        /// </summary>
        Frame_Max,
    }
}
