namespace Common
{
    /// <summary>
    /// eHonor is 0, the default for an unset field.
    /// </summary>
    public enum eNaviWinType
    {
        //랭킹
        eHonor,
        //검 집
        eDefeat,
        //용병가방
        eSoldierInven,
        //장비 성장
        eItemGrow,
        //용병 성장
        eSoldierGrow,
    }
}
