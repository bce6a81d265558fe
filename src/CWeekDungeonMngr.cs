/*
 * Holds weekly dungeon state shared across windows: the selected type and level, each type's
 * unlock level and clear count, a maximum count of 5 by default, and a cheat flag. ClearData
 * resets all of it.
 */
using UnityEngine;

public class CWeekDungeonMngr : CSingleton<CWeekDungeonMngr>
{
    public Common.Define.eWeekDun MemDunType;

    public int MemSeleteDunLv;

    // 일일던전 개수
    public int MemMaxCnt = 5;

    // 던전 해금 단계
    public int[] MemClearLv = new int[2];
    // 던전 던젼 클래어 횟수
    public int[] MemClearCnt = new int[2];

    public bool MemWeekDunCheat = false;

    /// <summary>
    /// Returns MemMaxCnt minus the clears for Dun01 or Dun02; for example, 5 - 2 cleared = 3. Any
    /// other value returns 0.
    /// </summary>
    public int GetClearCnt(int dunType_)
    {
        if (dunType_ == (int)Common.Define.eWeekDun.Dun01 || dunType_ == (int)Common.Define.eWeekDun.Dun02)
        {
            return MemMaxCnt - MemClearCnt[dunType_];
        }
        return 0;
    }

    public void ClearData()
    {
        MemMaxCnt = 5;

        for (int i = (int)Common.Define.eWeekDun.Dun01; i < (int)Common.Define.eWeekDun.ACCUM; ++i)
        {
            Common.Define.eWeekDun dunType = (Common.Define.eWeekDun)i;

            MemSeleteDunLv = 0;
            MemClearLv[(int)dunType] = 0;
            MemClearCnt[(int)dunType] = 0;
        }

        MemWeekDunCheat = false;
    }
}
