using UnityEngine;

/// <summary>
/// Battle frame whose lifecycle overrides are empty; it only holds battle load step, win/loss flags
/// and delay timers for code that reads them.
/// </summary>
public class IFrameBattle : IFrameBase
{
    public Common.eBattleProc MemLoadLv;
    public int MemLostProc;
    public int MemWinProc;


    protected float MemBuffDelayTime;
    protected float MemBattleDelayTime;
    protected bool MemSendBattleRewardReq = false;

    public override void Initialize()
    {

    }

    public override bool AfterLoad()
    {
        return true;
    }

    public override bool Create()
    {
        return true;
    }

    public override void Release()
    {

    }
    public override void Destroy()
    {


    }

    public override void FadeInEnd()
    {
    }

    public override void Update()
    {


    }

    public override void Render()
    {
    }
    /// <summary>
    /// The battle counts as over once either the win or the loss value is nonzero; both zero means
    /// still in progress.
    /// </summary>
    public bool IsEndGame()
    {
        if (MemLostProc == 0 && MemWinProc == 0)
        {
            return false;
        }
        return true;
    }
    public enum eBattleState
    {
        Init,
        Create,
        Enter_Chr,
        Enter_Wait,
        Effect,
        Effect_Wait,
        Buff,
        Start,

        Play,
        Wait,
        End,
    }
    public override void LanguageSetting()
    {
    }
}
