/*
 * Drives the battle tutorial overlay. On first load it registers the window with the tutorial
 * manager, builds four sub-windows from named children, and caches the background, finger effect,
 * invisible background and three block sprites. Opening hides every sub-window and the main
 * background, then lets the tutorial manager replay the current battle-type step on that cleared
 * state. The remaining public methods are entry points the tutorial flow uses to open, close,
 * refresh and wire the sub-windows. Several of them only act in particular tutorial states.
 */
using UnityEngine;


// 전투 튜토리얼 창 클래스
public class CGUIBattleTutorialWin : INGUIWin
{
    /// <summary>
    /// The four sub-windows are created and bound to their child objects in Init, so every method
    /// that forwards to them needs Init to have run first.
    /// </summary>
    private CGUITutorial_BattleIconWin MemBattleIconWin;
    private CGUITutorial_NPCWin MemNpcWin;
    private CGUITutorial_BattleResultWin MemBattleReady;
    private CGUITutorial_AutoBattle MemAutoBattle;


    private UISprite MemMainBg;
    private GameObject MemFingerEft;
    private UISprite MemInvisibleBg;

    private UISprite MemFastBtn_Block;
    private UISprite MemAutoBtn_Block;
    private UISprite MemCloseBtn_Block;

    public override bool BeforeLoading()                // 로딩 전
    {
        return base.BeforeLoading();
    }

    public override void Init()                         // 최초 로드 한번만 
    {
        // The window registers the object stored in the popup list under its own name, not this.
        // If that entry is of another type, the as-cast passes null to the manager.
        CSingleton<CGUITutorialMgr>.GetInst.SetBattleTutorialWin(INGUIWinMgr.GetInst.MemPopupList["CGUIBattleTutorialWin"] as CGUIBattleTutorialWin);
        MemBattleIconWin = new CGUITutorial_BattleIconWin();
        MemNpcWin = new CGUITutorial_NPCWin();
        MemBattleReady = new CGUITutorial_BattleResultWin();
        MemAutoBattle = new CGUITutorial_AutoBattle();

        // Each FindChild path must match the child names exactly. A missing child makes FindChild
        // return null, and the following .gameObject or GetComponent access throws.
        MemBattleIconWin.Init(MemWin.transform.FindChild("BattleIcon").gameObject);
        MemNpcWin.Init(MemWin.transform.FindChild("NPCWin").gameObject);
        MemBattleReady.Init(MemWin.transform.FindChild("ResultWin").gameObject);
        MemAutoBattle.Init(MemWin.transform.FindChild("AutoBattleExplain").gameObject);

        MemMainBg = MemWin.transform.FindChild("BG").GetComponent<UISprite>();
        MemFingerEft = MemWin.transform.FindChild("sfx-ui@finger04").gameObject;

        MemInvisibleBg = MemWin.transform.FindChild("Invisible_BG").GetComponent<UISprite>();
        // The invisible background and finger effect start hidden, and the tutorial flow turns
        // them on later through InvisibleBgActive and FingerActive.
        MemInvisibleBg.gameObject.SetActive(false);
        MemFingerEft.SetActive(false);


        MemFastBtn_Block = MemWin.transform.FindChild("FastBtn_Blcok").GetComponent<UISprite>();
        MemAutoBtn_Block = MemWin.transform.FindChild("AutoBtn_Blcok").GetComponent<UISprite>();
        MemCloseBtn_Block = MemWin.transform.FindChild("CloseBtn_Blcok").GetComponent<UISprite>();


        base.Init();

    }

    public override void Open()                         // 실제 사용하는 로직
    {
        // Everything is hidden first so a reopened window carries nothing over from the previous
        // step. The manager call below then runs on that cleared state, so anything it shows is
        // not closed again.
        NpcWinClose();
        BattleIconClose();
        BattleReadyClose();
        AutoBattleClose();
        MainBgActive(false);
        // Only the three battle tutorial states replay their step. In any other state the window
        // opens with all sub-windows and the main background hidden. The manager receives its own
        // current state and stage number back.
        if(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle ||
            CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Auto_Battle ||
            CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle_FriendSummon)
            CSingleton<CGUITutorialMgr>.GetInst.TutorialWindowProcessState(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState, CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
        base.Open();
    }

    public override void Close()                        // 창을 닫을 때사용하는 로직
    {
        base.Close();
    }

    public override void Destroy()                      // 마지막으로 자원을 해제 시켜주는 함수
    {
        base.Destroy();
    }

    public override void Update()
    {
        // Only the NPC, battle icon and auto battle sub-windows are forwarded. The result window
        // gets no update call.
        MemNpcWin.Update();
        MemBattleIconWin.UpDate();
        MemAutoBattle.UpDate();
    }
    public void MainBgActive(bool state_)
    {
        MemMainBg.gameObject.SetActive(state_);
    }

    /// <summary>
    /// NPC Win
    /// </summary>
    public CGUITutorial_NPCWin GetNpcWin()
    {
        return MemNpcWin;
    }
    public void NpcWinOpen(byte type_)
    {
        MemNpcWin.Open(type_);
    }
    public void BattleIconOpen()
    {
        MemBattleIconWin.Open();
    }

    public void BattleReadyOpen()
    {
        MemBattleReady.Open();
    }

    public void AutoBattleOpen()
    {
        MemAutoBattle.Open();
    }

    public void NpcWinClose()
    {
        MemNpcWin.Close();
    }
    public void BattleIconClose()
    {
        MemBattleIconWin.Close();
    }
    public void BattleReadyClose()
    {
        MemBattleReady.Close();
    }

    public void AutoBattleClose()
    {
        MemAutoBattle.Close();
    }

    /// <summary>
    /// NPC BG 버튼 Setting
    /// </summary>
    public void NpcBgBtnSetting(UIEventListener.VoidDelegate btn_)
    {
        // The assignment replaces any onClick handler already on the NPC background button rather
        // than adding to it.
        if (MemNpcWin != null)
        {
            UIEventListener.Get(MemNpcWin.GetBgBtn().gameObject).onClick = btn_;
        }
    }

    /// <summary>
    /// BattleIcon Skill Btn 버튼 Setting
    /// </summary>
    public void BattleIcon_SkillBtnSetting(UIEventListener.VoidDelegate btn_, int numberone_)
    {
        // Skill button wiring is only accepted in the Battle state, and in any other state the
        // call does nothing. The nested null check covers calls made before Init.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle)
            if (MemBattleIconWin != null)
            {
                MemBattleIconWin.SkillBtnSetting(btn_, numberone_);
            }
    }
    public void BattleIcon_SkillBtnParameter_Setting(SkillInput data_, int numberone_)
    {
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle)
            if (MemBattleIconWin != null)
            {
                MemBattleIconWin.SkillBtnParameter_Setting(data_, numberone_);
            }
    }

    /// <summary>
    /// BattleIcon Normal Attack Btn
    /// </summary>
    public void BattleIcon_NormalAtkBtn_Setting(UIEventListener.VoidDelegate btn_, int number_)
    {
        // Normal attack wiring follows the same rule and is accepted only in the Battle state.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle)
            if (MemBattleIconWin != null)
            {
                MemBattleIconWin.NormalAtkBtn_Setting(btn_, number_);
            }
    }
    public void BattleIcon_NormalAtkBtnParameter_Setting(object data_, int number_)
    {
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle)
            if (MemBattleIconWin != null)
            {
                MemBattleIconWin.NormalAtkBtnParameter_Setting(data_, number_);
            }
    }

    public void BattleIcon_FastBtn_Setting(UIEventListener.VoidDelegate btn_)
    {
        // Fast button wiring is only accepted during Auto_Battle.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Auto_Battle)
            if (MemBattleIconWin != null)
            {
                MemBattleIconWin.FastBtn_Setting(btn_);
            }
    }
    /// <summary>
    /// BattleIcon FriendSummon Btn
    /// </summary>
    public void BattleIcon_FriendBtn_Setting(UIEventListener.VoidDelegate btn_)
    {
        // Friend summon button wiring is only accepted during Battle_FriendSummon.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle_FriendSummon)
            if (MemBattleIconWin != null)
            {
                MemBattleIconWin.FriendBtn_Setting(btn_);
            }

    }
    public void BattleResultWin_BtnSetting(UIEventListener.VoidDelegate btn_)
    {
        // The result window button is wired in all three battle tutorial states, which are the
        // same states that Open replays.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Auto_Battle ||
            CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle ||
            CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle_FriendSummon)
        {
            if (MemBattleReady != null)
            {
                MemBattleReady.BtnSetting(btn_);
            }
        }
    }


    public void BattleIcon_UIRenew(int processnumber_)
    {
        // Unlike the setters above, the refresh methods have neither a state gate nor a null
        // check, so they require Init to have run.
        MemBattleIconWin.UIRenew(processnumber_);
    }
    public void BattleIcon_BlockBg_UIRenew(int number_)
    {
        MemBattleIconWin.BlockBg_UIRenew(number_);
    }
    public void NpcMainWin_TextUIRenew(string text_)
    {
        MemNpcWin.TextUIRenew(text_);
    }

    public void BattleReady_UIRenew(int processnumber_)
    {
        MemBattleReady.UIRenew(processnumber_);
    }
    public void FingerActive(bool state_)
    {
        MemFingerEft.SetActive(state_);
    }
    public void InvisibleBgActive(bool state_)
    {
        MemInvisibleBg.gameObject.SetActive(state_);
    }
    public void TopBtn_BlockActive(bool fast_, bool auto_, bool close_)
    {
        // Each flag shows (true) or hides (false) its block sprite independently. For example,
        // (false, true, true) hides only the fast button's block.
        MemFastBtn_Block.gameObject.SetActive(fast_);
        MemAutoBtn_Block.gameObject.SetActive(auto_);
        MemCloseBtn_Block.gameObject.SetActive(close_);
    }
}
