namespace Common
{
    /// <summary>
    /// 요일 던젼 
    /// </summary>
    public enum eWeekDunLimit
    {
        /// <summary>
        /// Single limits are 0 to 3, pairs 4 to 9 and triples 10 to 12.
        /// </summary>
        att,    //공격 용병 제한
        def,    //방어 용병 제한
        belance,//밸런스 용병 제한
        sup,    //서포트 용병 제한
        att_def, //공격+방어 용병 제한
        att_bel, //공격+밸런스 용병 제한
        att_sup, //공격+서포트 용병 제한
        def_bel, //방어+밸런스 용병 제한
        def_sup, //방어+서포트 용병 제한
        bel_sup, //밸런스+서포트 용병 제한
        att_def_bel, //공격+방어+밸런스  용병 제한
        att_def_sup, //공격+방어+서포트  용병 제한
        def_bel_sup, //방어+밸런스+서포트  용병 제한
    }
}
