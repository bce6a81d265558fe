using UnityEngine;
using Common;

/// <summary>
/// Battle banners that CBattleManager shows: battle start, next wave, siege start, and whose
/// turn it is. The manager never updates this one, so each banner runs on the clock: it is
/// shown when played and counts as playing until its time has passed, when it is hidden again.
/// </summary>
public class CBMBattleStart
{
    private const float MemMaxTime = 2.0f;
    private const float MemTurnTime = 1.0f;

    private GameObject MemStartObj;
    private GameObject MemWaveObj;
    private GameObject MemSiegeObj;
    private GameObject MemPlayerTurnObj;
    private GameObject MemEnemyTurnObj;

    private float MemStartEnd = -1f;
    private float MemWaveEnd = -1f;
    private float MemSiegeEnd = -1f;
    private float MemPlayerTurnEnd = -1f;
    private float MemEnemyTurnEnd = -1f;

    public CBMBattleStart()
    {
    }

    private static GameObject Show(ref GameObject obj_, string prefab_)
    {
        if (null == obj_)
        {
            Object res = Resources.Load(prefab_);
            if (null != res)
            {
                obj_ = GameObject.Instantiate(res) as GameObject;
                if (null != obj_)
                    obj_.transform.parent = INGUIWinMgr.GetInst.MemAnchor[(int)UIAnchor.Side.Left]["Anchor-Center"].transform;
            }
        }
        if (null != obj_)
            obj_.SetActive(true);
        return obj_;
    }

    private static bool Running(ref float end_, GameObject obj_)
    {
        if (0f > end_)
            return false;
        if (Time.time < end_)
            return true;
        end_ = -1f;
        if (null != obj_)
            obj_.SetActive(false);
        return false;
    }

    public void PlayBattleStart()
    {
        Show(ref MemStartObj, "Prefab/BMBattleStart");
        MemStartEnd = Time.time + MemMaxTime;
    }

    public void PlayNextWave()
    {
        if (CBattleManager.Get.MemBattleType == eBattleType.Warfare && 3 == CBattleManager.Get.MemNowWave)
        {
            Show(ref MemSiegeObj, "Prefab/BMSiegeStart");
            MemSiegeEnd = Time.time + MemMaxTime;
            return;
        }
        Show(ref MemWaveObj, "Prefab/BMNextWave");
        MemWaveEnd = Time.time + MemMaxTime;
    }

    public void PlayPlayerTurn()
    {
        Show(ref MemPlayerTurnObj, "Prefab/BMPlayerTurn");
        MemPlayerTurnEnd = Time.time + MemTurnTime;
    }

    public void PlayEnemyTurn()
    {
        Show(ref MemEnemyTurnObj, "Prefab/BMEnemyTurn");
        MemEnemyTurnEnd = Time.time + MemTurnTime;
    }

    public bool IsPlayBattleStart() { return Running(ref MemStartEnd, MemStartObj); }
    public bool IsPlayNextWave() { return Running(ref MemWaveEnd, MemWaveObj); }
    public bool IsPlaySiegeStart() { return Running(ref MemSiegeEnd, MemSiegeObj); }
    public bool IsPlayPlayerTurn() { return Running(ref MemPlayerTurnEnd, MemPlayerTurnObj); }
    public bool IsPlayEnemyTurn() { return Running(ref MemEnemyTurnEnd, MemEnemyTurnObj); }
}

/// <summary>
/// Boss warning shown before the boss wave; MemIsPlay stays set for MemMaxTime.
/// </summary>
public class CBMBossAppear
{
    private const float MemMaxTime = 3.0f;
    private GameObject MemAniObj;
    private float MemTime;
    public bool MemIsPlay = false;

    public void CreateEffect()
    {
        Object res = Resources.Load("Prefab/BMBossAppear");
        if (null != res)
        {
            MemAniObj = GameObject.Instantiate(res) as GameObject;
            MemAniObj.transform.parent = INGUIWinMgr.GetInst.MemAnchor[(int)UIAnchor.Side.Left]["Anchor-Center"].transform;
            MemAniObj.SetActive(false);
        }
        MemIsPlay = false;
    }

    public void Play()
    {
        if (MemIsPlay)
            return;
        if (null != MemAniObj)
            MemAniObj.SetActive(true);
        MemTime = 0f;
        MemIsPlay = true;
    }

    public void Update()
    {
        if (!MemIsPlay)
            return;
        MemTime += Time.deltaTime;
        if (MemMaxTime <= MemTime)
        {
            MemIsPlay = false;
            if (null != MemAniObj)
                MemAniObj.SetActive(false);
        }
    }
}

/// <summary>
/// Victory banner. Play resets the game speed and shows the banner; the flag clears after MemMaxTime so the battle frame can go on to the reward.
/// </summary>
public class CBMBattleWin
{
    private const float MemMaxTime = 3.0f;
    private GameObject MemAniObj;
    private float MemTime;
    public bool MemIsPlay = false;

    public void CreateEffect()
    {
        Object res = Resources.Load("Prefab/BMWin");
        if (null != res)
        {
            MemAniObj = GameObject.Instantiate(res) as GameObject;
            MemAniObj.transform.parent = INGUIWinMgr.GetInst.MemAnchor[(int)UIAnchor.Side.Left]["Anchor-Center"].transform;
            MemAniObj.SetActive(false);
        }
        MemIsPlay = false;
    }

    public void Play()
    {
        if (MemIsPlay)
            return;
        CBattleManager.Get.MemTimeScale = 1;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        if (null != MemAniObj)
            MemAniObj.SetActive(true);
        MemTime = 0f;
        MemIsPlay = true;
    }

    public void Update()
    {
        if (!MemIsPlay)
            return;
        MemTime += Time.deltaTime;
        if (MemMaxTime <= MemTime)
        {
            MemIsPlay = false;
            if (null != MemAniObj)
                MemAniObj.SetActive(false);
        }
    }
}

/// <summary>
/// "Who strikes first" banner at the start of a battle; IsPlaying holds while it shows.
/// </summary>
public class CBMPriority
{
    private const float MemMaxTime = 1.5f;
    private GameObject MemAllyObj;
    private GameObject MemEnemyObj;
    private float MemEnd = -1f;

    public void CreateEffect()
    {
        Object res = Resources.Load("Prefab/BMPriority");
        if (null != res)
        {
            GameObject obj = GameObject.Instantiate(res) as GameObject;
            obj.transform.parent = INGUIWinMgr.GetInst.MemAnchor[(int)UIAnchor.Side.Left]["Anchor-Center"].transform;
            MemAllyObj = obj.transform.FindChild("Ally").gameObject;
            MemEnemyObj = obj.transform.FindChild("Enemy").gameObject;
            MemAllyObj.SetActive(false);
            MemEnemyObj.SetActive(false);
        }
        MemEnd = -1f;
    }

    public void Play(eTeamType team_)
    {
        if (null != MemAllyObj)
            MemAllyObj.SetActive(eTeamType.Ally == team_);
        if (null != MemEnemyObj)
            MemEnemyObj.SetActive(eTeamType.Ally != team_);
        MemEnd = Time.time + MemMaxTime;
    }

    public bool IsPlaying()
    {
        if (0f > MemEnd)
            return false;
        if (Time.time < MemEnd)
            return true;
        MemEnd = -1f;
        if (null != MemAllyObj)
            MemAllyObj.SetActive(false);
        if (null != MemEnemyObj)
            MemEnemyObj.SetActive(false);
        return false;
    }
}

/// <summary>
/// Next-attack banner; the battle manager only creates and releases it.
/// </summary>
public class CBMNextAttack
{
}

/// <summary>
/// Counter-attack banner; the battle manager only creates and releases it.
/// </summary>
public class CBMCounterAttack
{
}

/// <summary>
/// The skill cut-in plane of CSkillManager: CreateEffect loads it hidden, Update hides it again
/// once its time is up after it was shown.
/// </summary>
public class CBMBattleSkill
{
    private const float MemMaxTime = 1.0f;
    private GameObject MemAniObj;
    private float MemTime;
    public bool MemIsPlay = false;

    public void CreateEffect()
    {
        Object res = Resources.Load("Prefab/BMSkill");
        if (null != res)
        {
            MemAniObj = GameObject.Instantiate(res) as GameObject;
            MemAniObj.transform.parent = INGUIWinMgr.GetInst.MemAnchor[(int)UIAnchor.Side.Left]["Anchor-Center"].transform;
            MemAniObj.SetActive(false);
        }
        MemIsPlay = false;
    }

    public void Play()
    {
        if (null != MemAniObj)
            MemAniObj.SetActive(true);
        MemTime = 0f;
        MemIsPlay = true;
    }

    public void Update()
    {
        if (!MemIsPlay)
            return;
        MemTime += Time.deltaTime;
        if (MemMaxTime <= MemTime)
        {
            MemIsPlay = false;
            if (null != MemAniObj)
                MemAniObj.SetActive(false);
        }
    }
}
