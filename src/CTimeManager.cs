/*
 * Keeps a running estimate of the current server time. SetServerTime seeds it from a tick count.
 * Update then advances it each frame by RealTime.deltaTime. SetStartHoldTime and SetEndHoldTime
 * add the device-clock time that passed while the app was held in the background. Update also
 * moves the guild-battle schedule forward one day once its reset time has passed, and counts down
 * that manager's delay timer.
 */
using Common;
using System;
using UnityEngine;

public class CTimeManager : CSingleton<CTimeManager>
{
    private long MemLastServerTime;

    private DateTime MemNowTime;

    private DateTime MemHoldTime;

    public long LastServerTime
    {
        get
        {
            return this.MemLastServerTime;
        }
        set
        {
            this.MemLastServerTime = value;
        }
    }

    public void SetServerTime(long servertime)
    {
        this.MemLastServerTime = servertime;
        // The value is read as DateTime ticks (100 ns units from 0001-01-01). Clearing the hold
        // time stops a pause that began before this sync from being added on top of the new time.
        this.MemNowTime = new DateTime(this.MemLastServerTime);
        this.MemHoldTime = DateTime.MinValue;
    }

    public void SetStartHoldTime()
    {
        this.MemHoldTime = DateTime.Now;
        CLog.LogC("홈키 누른 시간 = " + this.MemHoldTime);
        CLog.LogC("홈키 서버 시간 = " + this.MemNowTime);
    }

    public void SetEndHoldTime()
    {
        // Gap time is added only if a hold was started and a server time has been received. For
        // example, a hold at device time 10:00:00 and a resume at 10:05:00 add 5 minutes to
        // MemNowTime.
        if (this.MemHoldTime != DateTime.MinValue && this.MemLastServerTime != 0L)
        {
            TimeSpan timeSpan = DateTime.Now - this.MemHoldTime;
            CLog.LogC("홈키 누른 디바이스 시간 = " + this.MemHoldTime);
            this.MemNowTime = this.MemNowTime.Add(timeSpan);
            this.MemHoldTime = DateTime.MinValue;
            CLog.LogC("홈키 경과 시간 = " + timeSpan);
            CLog.LogC("지금 서버 시각 = " + this.MemNowTime);
        }
        else
        {
            this.MemHoldTime = DateTime.MinValue;
            CLog.LogC("아직 서버시간 안받아와서 처리 안했다!");
        }
    }

    public DateTime GetNowTime()
    {
        return this.MemNowTime;
    }

    public long GetNowTimeTick()
    {
        return this.MemNowTime.Ticks;
    }

    public void Update()
    {
        // Before the first SetServerTime the clock stays at its default value and does not
        // advance.
        if (this.MemLastServerTime != 0L)
        {
            this.MemNowTime = this.MemNowTime.AddSeconds((double)RealTime.deltaTime);
        }
        // At most one day is added per frame, so a schedule several days behind catches up over
        // that many frames.
        if (CSingleton<CGuildBattleManager>.GetInst.MemResetBattleTime < this.GetNowTime())
        {
            CSingleton<CGuildBattleManager>.GetInst.MemResetBattleTime = CSingleton<CGuildBattleManager>.GetInst.MemResetBattleTime.AddDays(1.0);
            CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleTime = CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleTime.AddDays(1.0);
            CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleEndTime = CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleEndTime.AddDays(1.0);
        }
        // Can end slightly below zero by the last frame's delta; only positive values are
        // decremented.
        if (CSingleton<CGuildBattleManager>.GetInst.MemDelayTime > 0f)
        {
            CSingleton<CGuildBattleManager>.GetInst.MemDelayTime -= RealTime.deltaTime;
        }
    }
}
