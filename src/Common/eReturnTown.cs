namespace Common
{
    /// <summary>
    /// 타운으로 진입했을 때, 어느 창을 띄워줄건지 결정.
    /// </summary>
    public enum eReturnTown
    {
        ///<summary>
        /// 로컬 저장된 값이 없거나, 비정상적인 종료시 얘가 들어감
        ///</summary>
        None,

        ///<summary>
        /// 공성전창 나옴.
        ///</summary>
        SiegeWarfare,

        ///<summary>
        /// 사원창 나옴.
        ///</summary>
        Temple,

        ///<summary>
        /// 성창 나옴.
        ///</summary>
        Castle,

        ///<summary>
        /// 연구실 창 나옴.
        ///</summary>
        Laboratory,

        ///<summary>
        /// 공방창 나옴.
        ///</summary>
        Factory,

        ///<summary>
        /// 시장.
        ///</summary>
        Market,

        ///<summary>
        /// 명소 창 나옴.
        ///</summary>
        Historicsite,

        ///<summary>
        /// 일일 퀘스트 창
        ///</summary>
        Quest,

        /// <summary>
        /// 길드 전투 창
        /// </summary>
        GuildBattle,

        /// <summary>
        /// 길드 전투 정보
        /// </summary>
        GuildBattle2
    };
}
