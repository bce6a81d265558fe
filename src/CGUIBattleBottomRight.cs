/*
 * Drives the battle HUD's lower-right area: a character's normal-attack and two active-skill
 * buttons, the auto-mode selector with its tooltips, the friend-summon button and a set of timed
 * explanation panels. Init must run first, because it resolves every child object by path, wires
 * the NGUI event listeners, fills localized labels and restores the auto mode saved per account in
 * PlayerPrefs. SetSkillData then binds the buttons to one character, and a click becomes a manual
 * reservation in CSkillManager after state and condition checks. Update runs the long-press skill
 * explanation, switches between the skill and auto panels and closes any explanation panel after
 * its display time.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Window lifecycle comes from INGUIWin: Init fills every reference below, and Destroy clears them
/// again. Public entry points such as SetSkillData, SpeedExplain and AutoExplain assume Init has
/// already run.
/// </summary>
public class CGUIBattleBottomRight : INGUIWin
{
    // 파티원 버튼
    public GameObject MemFriendBtn;
    /// <summary>
    /// Label under the friend icon; Init sets its text once and nothing else here changes it.
    /// </summary>
    UILabel MemFriendName;
    /// <summary>
    /// Shows the selected friend's leader texture when DungeonDataMgr has a friend selected,
    /// otherwise keeps the texture from the prefab.
    /// </summary>
    UITexture MemFriendIcon;
    /// <summary>
    /// Ready effect on the friend icon, switched on by both friend click handlers and never
    /// switched off in this class.
    /// </summary>
    GameObject MemFriendReady;

    // 스킬 익스플레인
    GameObject MemBuffExplain;
    /// <summary>
    /// Hint panel opened by CheckReserveSkill when a heal skill finds no ally below the HP bound.
    /// </summary>
    GameObject MemHealExplain;
    /// <summary>
    /// Hint panel opened by CheckReserveSkill when a resurrection skill finds no dead ally in the
    /// same wave.
    /// </summary>
    GameObject MemRevivalExplain;
    /// <summary>
    /// Hint panel opened by CheckReserveSkill when a buff-dispel skill finds no enemy buff.
    /// </summary>
    GameObject MemDeBuffExplain;
    /// <summary>
    /// Opened through SpeedExplain; while it is visible, Update keeps the auto panel on in manual
    /// mode.
    /// </summary>
    GameObject MemSpeedExplain;
    /// <summary>
    /// Opened through AutoExplain.
    /// </summary>
    GameObject MemAutoExplain;
    /// <summary>
    /// Long-press skill explanation. Update opens it when a press outlasts its countdown, and while
    /// it is active further press events are ignored.
    /// </summary>
    GameObject MemSkillExplain;
    /// <summary>
    /// Filled with the pressed skill's name from the skill table, picked by the current string
    /// language index.
    /// </summary>
    UILabel MemSkillName;
    /// <summary>
    /// Filled with the formatted skill description, built from the skill id and the character's
    /// rank.
    /// </summary>
    UILabel MemSkillTxt;

    // 통일 보스 체력바 보여주기
    UISprite MemEnemyBar;

    /// <summary>
    /// Character id from the last SetSkillData call whose id was found in the character table; an
    /// unknown id leaves it unchanged.
    /// </summary>
    long MemTutorial_serID;

    // 액티브 스킬 버튼
    class SkillBtn
    {
        /// <summary>
        /// Clickable texture; its GameObject holds the click and press listeners and the SkillInput
        /// parameter that SetSkillData assigns.
        /// </summary>
        public UITexture Icon;
        /// <summary>
        /// Grey-out overlay, shown when the skill cannot be used because of silence, cooldown or
        /// range.
        /// </summary>
        public UISprite Impossible;
        /// <summary>
        /// Shows the remaining cooldown as a whole number, or empty text when the overlay is shown
        /// for another reason.
        /// </summary>
        public UILabel Count;
        /// <summary>
        /// Touch effect, restarted each time a click is accepted as a reservation.
        /// </summary>
        public GameObject ClickEfc;
    }

    /// <summary>
    /// Groups every control of the skill and auto panels, so Destroy can clear them through one
    /// object.
    /// </summary>
    class ChrSkillSelect // 캐릭터 지정된 스킬일때
    {
        /// <summary>
        /// Root of the manual skill panel; it is shown opposite AutoObj in most of Update's
        /// branches.
        /// </summary>
        public GameObject SkillObj;
        public GameObject AutoObj;
        public GameObject OverTimeAtk;
        public GameObject NormalAtk;
        public GameObject NormalAtkIcon;
        public GameObject MemNormalAtkEfc;
        /// <summary>
        /// Grey-out overlay on the normal-attack button; SetSkillData toggles it from the
        /// character's buff state.
        /// </summary>
        public UISprite Impossible;
        /// <summary>
        /// Auto-mode icon, whose sellectIconNum always holds the current eAutoMode value as an int.
        /// </summary>
        public UIImagesIcon Mode;

        /// <summary>
        /// Index 0 matches skill code 1 and index 1 matches skill code 2; every handler converts a
        /// code with "code - 1".
        /// </summary>
        public SkillBtn[] SkillBtns = new SkillBtn[2];
        /// <summary>
        /// All these arrays have length 3 and are indexed by eAutoMode cast to int, so the Normal,
        /// Attack and Skill values must lie in 0..2 or Init throws IndexOutOfRangeException.
        /// </summary>
        public GameObject[] ModeEfc = new GameObject[3];

        // 툴팁
        public GameObject[] ToolTipObj = new GameObject[3];
        /// <summary>
        /// One tween per mode. The selected mode's tween is played in reverse and the other modes'
        /// tweens are played forward, both in Init and in AutoModeDelegate.
        /// </summary>
        public TweenPosition[] ToolTipAni = new TweenPosition[3];
        public UILabel[] ToolTipTitle = new UILabel[3];
        public UILabel[] ToolTipExplain = new UILabel[3];
    }

    // 스킬 버튼
    ChrSkillSelect MemSkillBtn = new ChrSkillSelect();
    // 설명창이 열려있는 시간
    float MemToolTipOpenTime = 2.5f;
    /// <summary>
    /// Set by every code path that opens an explanation panel. CloseExplain does its work only
    /// while this is true.
    /// </summary>
    bool MemToolTipOpen = false;
    /// <summary>
    /// Seconds since the current panel opened. Every opener resets it to 0, so reopening restarts
    /// the full display time.
    /// </summary>
    float MemToolTipTime = 0;
    /// <summary>
    /// Zero-based index of the last long-pressed skill, passed to SetSkillTile while the skill
    /// explanation is shown.
    /// </summary>
    int MemSkillIdx = 0;
    GameObject MemTurorialFriendBG;

    /// <summary>
    /// State 0 means idle, 1 means pressed and counting down, 2 means the explanation was opened by
    /// a long press. In state 2 SkillDelegate swallows the next click and resets the state to 0, so
    /// a long press does not also cast the skill.
    /// </summary>
    int MemSkillExplainBtn = 0; // 설명창 열린 모드
    /// <summary>
    /// Countdown set to 1.0 s on press and reduced each frame in Update while the state is 1.
    /// </summary>
    float MemSkillExplainTime = 0; // 타임

    public override bool BeforeLoading() { return true; }

    /// <summary>
    /// Resolves children with Transform.FindChild, which returns null for a missing path, so any
    /// renamed prefab object makes the following .gameObject or GetComponent call throw. The order
    /// matters only at the end: the saved mode is applied after all tooltip tweens and mode effects
    /// exist.
    /// </summary>
    public override void Init()
    {
        MemSkillBtn.SkillObj = MemWin.transform.FindChild("TopBar/Grid/Char").gameObject;
        MemSkillBtn.AutoObj = MemWin.transform.FindChild("TopBar/Grid/Auto").gameObject;
        MemSkillBtn.Mode = MemWin.transform.FindChild("TopBar/Grid/Auto/Mode").GetComponent<UIImagesIcon>();
        // A click cycles the auto mode through AutoModeDelegate.
        UIEventListener.Get(MemSkillBtn.Mode.gameObject).onClick = AutoModeDelegate;
        // Default icon; the switch at the end of Init replaces it with the saved mode.
        MemSkillBtn.Mode.sellectIconNum = (int)CBattleManager.eAutoMode.Normal;
        MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Normal] = MemWin.transform.FindChild("TopBar/Grid/Auto/jfx-ui@normal_mode").gameObject;
        MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Attack] = MemWin.transform.FindChild("TopBar/Grid/Auto/jfx-ui@attack_mode").gameObject;
        MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Skill] = MemWin.transform.FindChild("TopBar/Grid/Auto/jfx-ui@skill_mode").gameObject;

        // 기본
        MemSkillBtn.ToolTipObj[(int)CBattleManager.eAutoMode.Normal] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_B").gameObject;
        MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_B/ani").GetComponent<TweenPosition>();
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Normal] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_B/ani/Title").GetComponent<UILabel>();
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Normal] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_B/ani/Explain").GetComponent<UILabel>();
        // Title and description text and font size are looked up with the same string id, so a
        // label's size always matches its text.
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Normal].text = CSingleton<CStringManager>.GetInst.GetString(1298);
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Normal].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1298);
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Normal].text = CSingleton<CStringManager>.GetInst.GetString(586);
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Normal].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(586);
        // Puts the Normal tooltip in the selected position at start. The saved-mode switch below
        // may replay it forward.
        MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].PlayReverse();

        // 공격
        MemSkillBtn.ToolTipObj[(int)CBattleManager.eAutoMode.Attack] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_N").gameObject;
        MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_N/ani").GetComponent<TweenPosition>();
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Attack] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_N/ani/Title").GetComponent<UILabel>();
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Attack] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_N/ani/Explain").GetComponent<UILabel>();
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Attack].text = CSingleton<CStringManager>.GetInst.GetString(1300);
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Attack].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1300);
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Attack].text = CSingleton<CStringManager>.GetInst.GetString(587);
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Attack].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(587);

        // 스킬
        MemSkillBtn.ToolTipObj[(int)CBattleManager.eAutoMode.Skill] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_S").gameObject;
        MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_S/ani").GetComponent<TweenPosition>();
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Skill] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_S/ani/Title").GetComponent<UILabel>();
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Skill] = MemWin.transform.FindChild("TopBar/Grid/Auto/ToolTip_S/ani/Explain").GetComponent<UILabel>();
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Skill].text = CSingleton<CStringManager>.GetInst.GetString(1299);
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Skill].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1299);
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Skill].text = CSingleton<CStringManager>.GetInst.GetString(588);
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Skill].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(588);


        // Object toggled by OpenGuideAttack; its label text is set here once.
        MemSkillBtn.OverTimeAtk = MemWin.transform.FindChild("sfx-ui@lookatme").gameObject;
        MemSkillBtn.OverTimeAtk.transform.FindChild("look/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(566);
        MemSkillBtn.OverTimeAtk.transform.FindChild("look/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(566);

        MemSkillBtn.Mode.sellectIconNum = (int)CBattleManager.eAutoMode.Normal;

        // Initial panel visibility by battle type: Warfare shows only the auto panel, Arena hides
        // both panels, and every other type hides the auto panel and leaves the skill panel as it
        // is in the prefab. Outside Arena, Update overrides this every frame.
        if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
        {
            MemSkillBtn.SkillObj.gameObject.SetActive(false);
            MemSkillBtn.AutoObj.gameObject.SetActive(true);
        }
        else if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena)
        {
            MemSkillBtn.SkillObj.gameObject.SetActive(false);
            MemSkillBtn.AutoObj.gameObject.SetActive(false);
        }
        else
        {
            MemSkillBtn.AutoObj.gameObject.SetActive(false);
        }

        // The normal-attack button's click carries the character id as a boxed long, which
        // SetSkillData sets.
        MemSkillBtn.NormalAtk = MemWin.transform.FindChild("TopBar/Grid/Char/NormalAtk").gameObject;
        MemSkillBtn.NormalAtkIcon = MemSkillBtn.NormalAtk.transform.FindChild("Icon0").gameObject.gameObject;
        // The normal attack uses touch effect "...00". The loop below takes "...01" and "...02"
        // for the skills through i + 1.
        MemSkillBtn.MemNormalAtkEfc = MemWin.transform.FindChild("TopBar/Grid/Char/Hui-skill-touch00").gameObject;

        // The overlay starts hidden until SetSkillData evaluates the character.
        MemSkillBtn.Impossible = MemWin.transform.FindChild("TopBar/Grid/Char/NormalAtk/impossible").GetComponent<UISprite>();
        MemSkillBtn.Impossible.gameObject.SetActive(false);

        UIEventListener.Get(MemSkillBtn.NormalAtk).onClick = NormalAtkDelegate;

        // Builds both skill buttons: i = 0 reads "skill0" and effect "Hui-skill-touch01", and i =
        // 1 reads "skill1" and "Hui-skill-touch02".
        for (int i = 0; i < 2; ++i)
        {
            MemSkillBtn.SkillBtns[i] = new SkillBtn();
            MemSkillBtn.SkillBtns[i].Icon = MemWin.transform.FindChild("TopBar/Grid/Char/skill" + i).GetComponent<UITexture>();
            // A click reserves the skill, and press and release drive the long-press explanation
            // through SkillExplainDelegate.
            UIEventListener.Get(MemSkillBtn.SkillBtns[i].Icon.gameObject).onClick = SkillDelegate;
            UIEventListener.Get(MemSkillBtn.SkillBtns[i].Icon.gameObject).onPress = SkillExplainDelegate;
            MemSkillBtn.SkillBtns[i].Impossible = MemSkillBtn.SkillBtns[i].Icon.transform.FindChild("impossible").GetComponent<UISprite>();
            MemSkillBtn.SkillBtns[i].Impossible.gameObject.SetActive(false);
            MemSkillBtn.SkillBtns[i].Count = MemSkillBtn.SkillBtns[i].Icon.transform.FindChild("count").GetComponent<UILabel>();
            MemSkillBtn.SkillBtns[i].ClickEfc = MemWin.transform.FindChild("TopBar/Grid/Char/Hui-skill-touch0" + (i + 1)).gameObject;
        }

        MemFriendBtn = MemWin.transform.FindChild("TopBar/icon").gameObject;
        UIEventListener.Get(MemFriendBtn).onClick = FriendDelegate;
        MemFriendName = MemWin.transform.FindChild("TopBar/icon/img/name").GetComponent<UILabel>();
        MemFriendName.text = CSingleton<CStringManager>.GetInst.GetString(45);
        MemFriendName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(45);
        MemFriendIcon = MemWin.transform.FindChild("TopBar/icon/tex").GetComponent<UITexture>();
        // The tutorial manager receives these objects so it can highlight the friend and skill
        // areas; these assignments tie it to this window instance.
        CSingleton<CBattleTutorialManager>.GetInst.MemFriendPanel = MemFriendBtn.GetComponent<UIPanel>();
        CSingleton<CBattleTutorialManager>.GetInst.MemFriendBG = MemFriendBtn.transform.FindChild("FriendBG").gameObject;
        CSingleton<CBattleTutorialManager>.GetInst.MemSkillBG = MemWin.transform.FindChild("TopBar/Grid/SkillBG").gameObject;

        // With no selected friend, the icon keeps its prefab texture. The button is hidden below
        // in that case anyway.
        if (CSingleton<DungeonDataMgr>.GetInst.SelectFriend != null)
        {
            MercenaryBase Data = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<DungeonDataMgr>.GetInst.SelectFriend.LeaderCode);
            MemFriendIcon.sellectTextureNum = Data.MemTexture;
        }

        // The ready effect lives under the friend texture, so hiding the friend button also hides
        // it.
        MemFriendReady = MemWin.transform.FindChild("TopBar/icon/tex/Hui-skill-ready01").gameObject;

        // 스킬 설명창들
        MemBuffExplain = MemWin.transform.FindChild("TopBar/BuffSkillExplain").gameObject;
        MemBuffExplain.transform.FindChild("detail").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(560);
        MemBuffExplain.transform.FindChild("detail").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(560);

        MemHealExplain = MemWin.transform.FindChild("TopBar/HealSkillExplain").gameObject;
        MemHealExplain.transform.FindChild("detail").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(561);
        MemHealExplain.transform.FindChild("detail").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(561);

        MemRevivalExplain = MemWin.transform.FindChild("TopBar/RevivalSkillExplain").gameObject;
        MemRevivalExplain.transform.FindChild("detail").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(562);
        MemRevivalExplain.transform.FindChild("detail").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(562);

        MemDeBuffExplain = MemWin.transform.FindChild("TopBar/DeBuffSkillExplain").gameObject;
        MemDeBuffExplain.transform.FindChild("detail").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(563);
        MemDeBuffExplain.transform.FindChild("detail").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(563);

        MemSpeedExplain = MemWin.transform.FindChild("TopBar/SpeedExplain").gameObject;
        MemSpeedExplain.transform.FindChild("name").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(564);
        MemSpeedExplain.transform.FindChild("name").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(564);

        MemAutoExplain = MemWin.transform.FindChild("TopBar/AutoExplain").gameObject;
        MemAutoExplain.transform.FindChild("name").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(565);
        MemAutoExplain.transform.FindChild("name").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(565);

        // The skill explanation has no fixed text; SkillExplainDelegate fills name and detail at
        // press time.
        MemSkillExplain = MemWin.transform.FindChild("TopBar/SkillExplain").gameObject;
        MemSkillName = MemWin.transform.FindChild("TopBar/SkillExplain/name").GetComponent<UILabel>();
        MemSkillTxt = MemWin.transform.FindChild("TopBar/SkillExplain/detail").GetComponent<UILabel>();

        // 보스 통일전이면 설명창을 끈다.
        if (CSingleton<DungeonDataMgr>.GetInst.SelectFriend == null || CBattleManager.Get.MemBattleType != Common.eBattleType.Normal)
        {
            MemFriendBtn.SetActive(false);
        }

        // 오토 적용
        string AccountID = CSingleton<ServerManager>.GetInst.GetAccountID();

        // Key is the account id followed by "_AutoMode", the same key AutoModeDelegate writes.
        // When nothing is saved yet, the mode defaults to Normal.
        CBattleManager.Get.MemAutoModeType = PlayerPrefs.GetInt(AccountID + "_AutoMode", (int)CBattleManager.eAutoMode.Normal);

        // Applies the saved mode the same way AutoModeDelegate does, but with zero tween delay and
        // with all three tooltips and effects set. A stored value matching no case leaves the
        // Normal icon and the prefab's effect states.
        switch (CBattleManager.Get.MemAutoModeType)
        {
            case (int)CBattleManager.eAutoMode.Attack:
                MemSkillBtn.Mode.sellectIconNum = (int)CBattleManager.eAutoMode.Attack;
                // 애니 바꾸기
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].PlayReverse();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].PlayForward();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].PlayForward();

                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Normal].SetActive(false);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Attack].SetActive(true);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Skill].SetActive(false);
                break;

            case (int)CBattleManager.eAutoMode.Skill:
                MemSkillBtn.Mode.sellectIconNum = (int)CBattleManager.eAutoMode.Skill;
                // 애니 바꾸기
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].PlayReverse();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].PlayForward();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].PlayForward();

                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Normal].SetActive(false);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Attack].SetActive(false);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Skill].SetActive(true);
                break;

            case (int)CBattleManager.eAutoMode.Normal:
                MemSkillBtn.Mode.sellectIconNum = (int)CBattleManager.eAutoMode.Normal;
                // 애니 바꾸기
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].PlayReverse();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].PlayForward();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].PlayForward();

                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Normal].SetActive(true);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Attack].SetActive(false);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Skill].SetActive(false);
                break;
        }

        // Base initialisation runs only after all references above are set.
        base.Init();
    }

    public override void Open()
    {
        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Runs every frame in this order: long-press countdown, panel visibility, explanation timeout,
    /// then the one-time tutorial button binding. All timers use NGUI RealTime.deltaTime, which
    /// does not depend on Time.timeScale.
    /// </summary>
    public override void Update()
    {
        // 스킬 설명창
        if (MemSkillExplainBtn == 1)
        {
            // The check runs before the decrement. With 1.0 s and 0.25 s frames, frames 1 to 4
            // decrement to 0 and frame 5 opens the panel. State 2 stops this block from running
            // again.
            if (MemSkillExplainTime <= 0)
            {
                MemSkillExplainBtn = 2;

                // Hides the other panels and starts the shared timer only if the skill explanation
                // is not already showing.
                if (false == MemSkillExplain.activeInHierarchy)
                {
                    MemHealExplain.SetActive(false);
                    MemRevivalExplain.SetActive(false);
                    MemBuffExplain.SetActive(false);
                    MemDeBuffExplain.SetActive(false);
                    MemSpeedExplain.SetActive(false);
                    MemAutoExplain.SetActive(false);
                    MemSkillExplain.SetActive(true);
                    MemToolTipOpen = true;
                    MemToolTipTime = 0;
                }
            }

            MemSkillExplainTime -= RealTime.deltaTime;
        }

        // 아레나는 오토를 끈다.
        if(CBattleManager.Get.MemBattleType != Common.eBattleType.Arena)
        {
            // During the auto-battle tutorial, stages 1 and 2 force the skill panel and stages 3
            // to 5 force the auto panel while closing any explanation. Other stages leave both
            // panels unchanged. Arena battles skip this whole block, so Init's hidden state stays.
            if(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Auto_Battle)
            {
                switch (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber) 
                {
                    case 1: case 2: // 스킬단계
                        MemSkillBtn.AutoObj.SetActive(false);
                        MemSkillBtn.SkillObj.SetActive(true);
                        break;
                    case 3: case 4: case 5: // 오토 설명
                        CloseExplain();
                        
                        MemSkillBtn.AutoObj.SetActive(true);
                        MemSkillBtn.SkillObj.SetActive(false);
                        break;
                }
            }
            else if ((false == MemSpeedExplain.activeSelf && PlayerPrefs.GetInt("AutoSkill") == 1)
              || CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
            {
                // Auto mode is on (and the speed hint is hidden) or this is a Warfare battle, so
                // any open explanation is closed and only the auto panel stays.
                CloseExplain();
                //auto 버튼 interactable 활성화
                MemSkillBtn.AutoObj.SetActive(true);
                MemSkillBtn.SkillObj.SetActive(false);
            }
            else
            {
                // Manual mode shows the skill panel only while MemNowAtk is positive; otherwise
                // the panel keeps its current visibility.
                if (CBattleManager.Get.MemNowAtk > 0)
                {
                    MemSkillBtn.SkillObj.SetActive(true);
                }

                // The auto panel stays visible while the speed hint is shown.
                if(false == MemSpeedExplain.activeSelf)
                {
                    MemSkillBtn.AutoObj.SetActive(false);
                }
            }
        }

        // 툴팁이 오픈되어 있을때
        if (MemToolTipOpen == true)
        {
            // The timer grows while it is at most MemToolTipOpenTime, so the panel closes one
            // frame after the total passes 2.5 s.
            if (MemToolTipOpenTime >= MemToolTipTime)
            {
                MemToolTipTime += RealTime.deltaTime;

                // 스킬 설명이 열리고, 공격단계가 아닌 다른곳에서 열릴때  
                if(MemSkillExplain.activeSelf == true && null == CBattleManager.Get.MemAttackEffect)
                {
                    //다른캐릭터의 스킬설명창이 띄어지도록 처리
                    CBattleManager.Get.MemAttackEffect = CCharMngr.Get.MemCharData[CBattleManager.Get.MemNowAtk].MemBattleInfo.ActionEffect;
                    // Runs once per opening, because MemAttackEffect is no longer null afterwards.
                    // The current attacker's action and target effects are stored and hidden, then
                    // restored by CloseExplain. MemNowAtk must be a key of MemCharData here, or
                    // the indexer throws.
                    CBattleManager.Get.MemTargetEffect = CCharMngr.Get.MemCharData[CBattleManager.Get.MemNowAtk].MemBattleInfo.TargetEffect;
                    CBattleManager.Get.MemAttackEffect.SetActive(false);
                    CBattleManager.Get.MemTargetEffect.SetActive(false);
                    CBattleUIManager.GetInstance.SetSkillTile(CBattleManager.Get.MemNowAtk, MemSkillIdx);
                }
            }
            else
            {
                // Timeout reached: hides all panels and restores the stored effects.
                CloseExplain();
            }
        }

        // Binds the tutorial window's buttons; the manager's flag limits this to one binding.
        Tutorial_BtnSetting();
    }

    // 설명
    public void CloseExplain()
    {
        if (MemToolTipOpen == true)
        {
            MemToolTipOpen = false;
            MemToolTipTime = 0;
            MemHealExplain.SetActive(false);
            MemRevivalExplain.SetActive(false);
            MemBuffExplain.SetActive(false);
            MemDeBuffExplain.SetActive(false);
            MemHealExplain.SetActive(false);
            MemSkillExplain.SetActive(false);
            MemSpeedExplain.SetActive(false);
            MemAutoExplain.SetActive(false);

            // Either effect may be null when a hint panel, not the skill explanation, was open.
            if(null != CBattleManager.Get.MemAttackEffect)
            {
                CBattleManager.Get.MemAttackEffect.SetActive(true);
            }
            if(null != CBattleManager.Get.MemTargetEffect)
            {
                CBattleManager.Get.MemTargetEffect.SetActive(true);
            }
            CBattleManager.Get.MemAttackEffect = null;
            CBattleManager.Get.MemTargetEffect = null;

            // Closes the skill tile that Update opened through SetSkillTile.
            CBattleUIManager.GetInstance.CloseSkillTile();
        }
    }

    /// <summary>
    /// Clears references after the base teardown. MemSkillBtn itself and its arrays remain, but the
    /// button entries are null, so SetSkillData and the handlers need a new Init before use.
    /// OpenGuideAttack checks for null and can still be called.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        MemFriendBtn = null;
        MemFriendName = null;
        MemFriendIcon = null;
        MemFriendReady = null;
        MemBuffExplain = null;
        MemHealExplain = null;
        MemRevivalExplain = null;
        MemDeBuffExplain = null;
        MemSpeedExplain = null;
        MemAutoExplain = null;
        MemSkillExplain = null;
        MemSkillName = null;
        MemSkillTxt = null;

        MemSkillBtn.SkillObj = null;
        MemSkillBtn.AutoObj = null;
        MemSkillBtn.OverTimeAtk = null;
        MemSkillBtn.NormalAtk = null;
        MemSkillBtn.NormalAtkIcon = null;
        MemSkillBtn.MemNormalAtkEfc = null;
        MemSkillBtn.Impossible = null;
        MemSkillBtn.SkillBtns[0] = null;
        MemSkillBtn.SkillBtns[1] = null;
        MemSkillBtn.Mode = null;
        MemSkillBtn.ToolTipObj[(int)CBattleManager.eAutoMode.Normal] = null;
        MemSkillBtn.ToolTipObj[(int)CBattleManager.eAutoMode.Attack] = null;
        MemSkillBtn.ToolTipObj[(int)CBattleManager.eAutoMode.Skill] = null;
        MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal] = null;
        MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack] = null;
        MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill] = null;
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Normal] = null;
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Attack] = null;
        MemSkillBtn.ToolTipTitle[(int)CBattleManager.eAutoMode.Skill] = null;
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Normal] = null;
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Attack] = null;
        MemSkillBtn.ToolTipExplain[(int)CBattleManager.eAutoMode.Skill] = null;

        MemEnemyBar = null;
    }

    /// <summary>
    /// Binds the buttons to one character. A known id sets icons and click parameters, evaluates
    /// each overlay and fades the icons in. An unknown id, such as 0, clears the parameters and
    /// fades the icons out, delaying the fade of the reserved action's button.
    /// </summary>
    public void SetSkillData(long serID_)
    {
        if (CCharMngr.Get.MemCharData.ContainsKey(serID_))
        {
            // Both skill ids come from the mercenary table entry of this character; MemActiveSkill
            // needs at least two entries.
            MercenaryBase Data = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemDataID);

            CActSkillData ActDataA = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(Data.MemActiveSkill[0]);
            MemSkillBtn.SkillBtns[0].Icon.sellectTextureNum = ActDataA.SkillIcon;

            CActSkillData ActDataB = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(Data.MemActiveSkill[1]);
            MemSkillBtn.SkillBtns[1].Icon.sellectTextureNum = ActDataB.SkillIcon;

            // serID_ is boxed as a long, which NormalAtkDelegate requires through its "is long"
            // test.
            UIEventListener.Get(MemSkillBtn.NormalAtk.gameObject).parameter = serID_;

            // Skill code 1 goes to button 0 and code 2 to button 1; handlers index buttons and
            // cooldowns with code - 1.
            UIEventListener.Get(MemSkillBtn.SkillBtns[0].Icon.gameObject).parameter = new SkillInput(serID_, 1);
            UIEventListener.Get(MemSkillBtn.SkillBtns[1].Icon.gameObject).parameter = new SkillInput(serID_, 2);

            // Mirrors the parameters onto the tutorial window's buttons, with index 2 used for the
            // normal attack there.
            CSingleton<CGUITutorialMgr>.GetInst.GetBattleTutorialWin().BattleIcon_SkillBtnParameter_Setting(new SkillInput(serID_, 1), 0);
            CSingleton<CGUITutorialMgr>.GetInst.GetBattleTutorialWin().BattleIcon_SkillBtnParameter_Setting(new SkillInput(serID_, 2), 1);

            CSingleton<CGUITutorialMgr>.GetInst.GetBattleTutorialWin().BattleIcon_NormalAtkBtnParameter_Setting(serID_, 2);

            MemTutorial_serID = serID_;

            // Greys the normal attack when NormalAtk is off, or when the character is not Long
            // range and NearAtk is off. For example, a character with a non-Long attack type and
            // NearAtk false is greyed even if NormalAtk is true.
            if (!CCharMngr.Get.MemCharData[serID_].MemBuffSt.NormalAtk
                || (Common.eDistance.Long != Data.MemAttackType && !CCharMngr.Get.MemCharData[serID_].MemBuffSt.NearAtk))
            {
                MemSkillBtn.Impossible.gameObject.SetActive(true);
            }
            else
            {
                MemSkillBtn.Impossible.gameObject.SetActive(false);
            }

            // SkillAttack off greys both skills with an empty count, whatever their cooldowns.
            if (!CCharMngr.Get.MemCharData[serID_].MemBuffSt.SkillAttack)
            {
                MemSkillBtn.SkillBtns[0].Impossible.gameObject.SetActive(true);
                MemSkillBtn.SkillBtns[0].Count.gameObject.SetActive(true);
                MemSkillBtn.SkillBtns[0].Count.text = string.Empty;

                MemSkillBtn.SkillBtns[1].Impossible.gameObject.SetActive(true);
                MemSkillBtn.SkillBtns[1].Count.gameObject.SetActive(true);
                MemSkillBtn.SkillBtns[1].Count.text = string.Empty;
            }
            else // 침묵, 쿨다운시간
            {
                // A positive cooldown greys the button and shows the value truncated toward zero:
                // 2.7 gives "2", and 0.4 gives "0". A cooldown of 0 or less clears the text but
                // leaves the count object as it was.
                if (0 < CCharMngr.Get.MemCharData[serID_].MemCoolDownTime[(int)Common.eSkillType.Active_A - 1].MemSkill)
                {
                    MemSkillBtn.SkillBtns[0].Impossible.gameObject.SetActive(true);
                    MemSkillBtn.SkillBtns[0].Count.gameObject.SetActive(true);
                    MemSkillBtn.SkillBtns[0].Count.text = ((int)CCharMngr.Get.MemCharData[serID_].MemCoolDownTime[(int)Common.eSkillType.Active_A - 1].MemSkill).ToString();
                }
                else
                {
                    MemSkillBtn.SkillBtns[0].Impossible.gameObject.SetActive(false);
                    MemSkillBtn.SkillBtns[0].Count.text = string.Empty;
                }

                if (0 < CCharMngr.Get.MemCharData[serID_].MemCoolDownTime[(int)Common.eSkillType.Active_B - 1].MemSkill)
                {
                    MemSkillBtn.SkillBtns[1].Impossible.gameObject.SetActive(true);
                    MemSkillBtn.SkillBtns[1].Count.gameObject.SetActive(true);
                    MemSkillBtn.SkillBtns[1].Count.text = ((int)CCharMngr.Get.MemCharData[serID_].MemCoolDownTime[(int)Common.eSkillType.Active_B - 1].MemSkill).ToString();
                }
                else
                {
                    MemSkillBtn.SkillBtns[1].Impossible.gameObject.SetActive(false);
                    MemSkillBtn.SkillBtns[1].Count.text = string.Empty;
                }
            }


            // 근거리 비활성 스킬
            bool[] Imposs = new bool[(int)Common.eSkillType.Active_B];
            // Range pass, applied after the cooldown pass, so it wins. With NearAtk off, every
            // skill whose distance is not Long is greyed with empty text; for example, a
            // short-range skill on a 3 s cooldown shows no "3". The mercenary data is fetched
            // again on each iteration.
            for (int i = (int)Common.eSkillType.Active_A; i <= (int)Common.eSkillType.Active_B; ++i)
            {
                MercenaryBase Data2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemDataID);
                CActSkillData ActData = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(Data2.MemActiveSkill[i - 1]);

                if (!CCharMngr.Get.MemCharData[serID_].MemBuffSt.NearAtk)
                {
                    // 장거리 스킬이 아닌경우에만...
                    if (Common.eDistance.Long != ActData.Distance)
                    {
                        Imposs[i - 1] = true;
                    }
                }
            }

            if (Imposs[(int)Common.eSkillType.Active_A - 1])
            {
                MemSkillBtn.SkillBtns[0].Impossible.gameObject.SetActive(true);
                MemSkillBtn.SkillBtns[0].Count.gameObject.SetActive(true);
                MemSkillBtn.SkillBtns[0].Count.text = string.Empty;
            }

            if (Imposs[(int)Common.eSkillType.Active_B - 1])
            {
                MemSkillBtn.SkillBtns[1].Impossible.gameObject.SetActive(true);
                MemSkillBtn.SkillBtns[1].Count.gameObject.SetActive(true);
                MemSkillBtn.SkillBtns[1].Count.text = string.Empty;
            }
            // Resets delays that the unknown-id branch may have set to 1.5 s, so the fade-in
            // starts immediately.
            MemSkillBtn.SkillBtns[0].Icon.GetComponent<TweenAlpha>().delay = 0;
            MemSkillBtn.SkillBtns[1].Icon.GetComponent<TweenAlpha>().delay = 0;

            MemSkillBtn.NormalAtkIcon.GetComponent<TweenAlpha>().delay = 0;
            MemSkillBtn.NormalAtkIcon.GetComponent<TweenAlpha>().PlayForward();
            MemSkillBtn.SkillBtns[0].Icon.GetComponent<TweenAlpha>().PlayForward();
            MemSkillBtn.SkillBtns[1].Icon.GetComponent<TweenAlpha>().PlayForward();
        }
        else
        {
            // The literal 0 is boxed as an int, not a long, so NormalAtkDelegate's "is long" test
            // fails and it returns at once.
            UIEventListener.Get(MemSkillBtn.NormalAtk.gameObject).parameter = 0;

            UIEventListener.Get(MemSkillBtn.SkillBtns[0].Icon.gameObject).parameter = new SkillInput(0, 1);
            UIEventListener.Get(MemSkillBtn.SkillBtns[1].Icon.gameObject).parameter = new SkillInput(0, 2);

            // The normal-attack overlay is cleared, while the skill overlays keep their last
            // state.
            MemSkillBtn.Impossible.gameObject.SetActive(false);
            // The reserved action's button fades out 1.5 s later than the others. With no
            // reservation, all delays keep their previous values.
            if (null != CSkillManager.Get.MemReserveManual)
            {
                switch (CSkillManager.Get.MemReserveManual.Action)
                {
                    case (int)Common.eSkillType.Active_A:
                        MemSkillBtn.SkillBtns[0].Icon.GetComponent<TweenAlpha>().delay = 1.5f;
                        MemSkillBtn.SkillBtns[1].Icon.GetComponent<TweenAlpha>().delay = 0;

                        MemSkillBtn.NormalAtkIcon.GetComponent<TweenAlpha>().delay = 0;

                        break;


                    case (int)Common.eSkillType.Active_B:
                        MemSkillBtn.SkillBtns[0].Icon.GetComponent<TweenAlpha>().delay = 0;
                        MemSkillBtn.SkillBtns[1].Icon.GetComponent<TweenAlpha>().delay = 1.5f;

                        MemSkillBtn.NormalAtkIcon.GetComponent<TweenAlpha>().delay = 0;
                        break;

                    case (int)Common.eSkillType.NormalAtk:
                        MemSkillBtn.SkillBtns[0].Icon.GetComponent<TweenAlpha>().delay = 0;
                        MemSkillBtn.SkillBtns[1].Icon.GetComponent<TweenAlpha>().delay = 0;

                        MemSkillBtn.NormalAtkIcon.GetComponent<TweenAlpha>().delay = 1.5f;

                        break;
                }
            }

            // Reverse plays the same tweens that the known-character branch plays forward.
            MemSkillBtn.NormalAtkIcon.GetComponent<TweenAlpha>().PlayReverse();
            MemSkillBtn.SkillBtns[0].Icon.GetComponent<TweenAlpha>().PlayReverse();
            MemSkillBtn.SkillBtns[1].Icon.GetComponent<TweenAlpha>().PlayReverse();
        }
    }

    /// <summary>
    /// Reserves a normal attack for the bound character. It hides the tutorial attack guide first,
    /// then needs a boxed long id other than 0, manual mode (AutoSkill not 1) and a battle frame in
    /// ATTACK_Wait with a live, non-Tired character.
    /// </summary>
    void NormalAtkDelegate(GameObject obj_, object data_)
    {
        switch (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState)
        {
            case Common.eTutorial.Battle:
            case Common.eTutorial.Battle_FriendSummon:
                CSingleton<CGUIBattleControl>.GetInst.OpenGuideAttack(false);
                break;
        }

        if (data_ == null) { return; }
        if (false == (data_ is long)) { return; }

        long serID = (long)data_;

        // 수동인 상태이면
        if (serID != 0 && PlayerPrefs.GetInt("AutoSkill") != 1)
        {
            // 다른곳이면
            IFrameBattle Frame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
            // 완전평타시석은 로드가 부족하면 취소한다.
            if (Frame.MemLoadLv == Common.eBattleProc.ATTACK_Wait
                && CCharMngr.Get.MemCharData.ContainsKey(serID)
                && false == CCharMngr.Get.MemCharData[serID].MemBattleInfo.ReserveDead
                && CCharMngr.Get.MemCharData[serID].MemState != AniState.Tired)
            {
                // Replaces any earlier reservation, so the last accepted click wins.
                CSkillManager.Get.MemReserveManual = new CSkillManager.ReserveManual();
                CSkillManager.Get.MemReserveManual.ChrPK = serID;
                CSkillManager.Get.MemReserveManual.Action = (int)Common.eSkillType.NormalAtk;

                CloseExplain();

                // Switching off before on re-enables the touch effect even if it is still active.
                MemSkillBtn.MemNormalAtkEfc.SetActive(false);
                MemSkillBtn.MemNormalAtkEfc.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Cycles Normal to Attack to Skill and back to Normal. The new mode's tooltip plays in reverse
    /// after 0.3 s and the old one plays forward at once; the third tooltip is not touched. For
    /// example, Attack to Skill moves only the Attack and Skill tooltips.
    /// </summary>
    void AutoModeDelegate(GameObject obj_, object data_)
    {
        switch (CBattleManager.Get.MemAutoModeType)
        {
            case (int)CBattleManager.eAutoMode.Normal:
                CBattleManager.Get.MemAutoModeType = (int)CBattleManager.eAutoMode.Attack;
                MemSkillBtn.Mode.sellectIconNum = (int)CBattleManager.eAutoMode.Attack;
                // 애니 바꾸기
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].delay = 0.3f;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].PlayReverse();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].PlayForward();

                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Normal].SetActive(false);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Attack].SetActive(true);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Skill].SetActive(false);
                break;

            case (int)CBattleManager.eAutoMode.Attack:
                CBattleManager.Get.MemAutoModeType = (int)CBattleManager.eAutoMode.Skill;
                MemSkillBtn.Mode.sellectIconNum = (int)CBattleManager.eAutoMode.Skill;
                // 애니 바꾸기
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].delay = 0.3f;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].PlayReverse();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Attack].PlayForward();

                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Normal].SetActive(false);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Attack].SetActive(false);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Skill].SetActive(true);
                break;

            case (int)CBattleManager.eAutoMode.Skill:
                CBattleManager.Get.MemAutoModeType = (int)CBattleManager.eAutoMode.Normal;
                MemSkillBtn.Mode.sellectIconNum = (int)CBattleManager.eAutoMode.Normal;
                // 애니 바꾸기
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].delay = 0.3f;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Normal].PlayReverse();
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].delay = 0;
                MemSkillBtn.ToolTipAni[(int)CBattleManager.eAutoMode.Skill].PlayForward();

                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Normal].SetActive(true);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Attack].SetActive(false);
                MemSkillBtn.ModeEfc[(int)CBattleManager.eAutoMode.Skill].SetActive(false);
                break;
        }

        // Saves under the same per-account key that Init reads. An unmatched mode value is saved
        // unchanged.
        string AccountID = CSingleton<ServerManager>.GetInst.GetAccountID();

        PlayerPrefs.SetInt(AccountID + "_AutoMode", CBattleManager.Get.MemAutoModeType);
    }

    /// <summary>
    /// Press handler for both skill buttons. Pressing with a bound character fills the explanation
    /// and starts the 1.0 s countdown (state 1). Releasing in state 1 cancels it back to 0.
    /// Releasing in state 2 keeps 2, so SkillDelegate can swallow the click.
    /// </summary>
    void SkillExplainDelegate(GameObject obj_, bool data_)
    {
        if (MemSkillExplain.activeInHierarchy) { return; }

        if (false == data_)
        {
            if (MemSkillExplainBtn == 1)
            {
                MemSkillExplainBtn = 0;
            }
        }
        else
        {
            // The parameter must have been set by SetSkillData; a character code of 0 means no
            // character is bound, and the press is then ignored.
            SkillInput input = (SkillInput)UIEventListener.Get(obj_).parameter;

            if (input.CharCode != 0)
            {
                // The character code must be a key of MemCharData, or the indexer throws.
                MercenaryBase Data = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[input.CharCode].MemChrStatus.MemDataID);

                CActSkillData ActData = null;
                ActData = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(Data.MemActiveSkill[input.SkillCode - 1]);

                MemSkillName.text = ActData.SkillName[(int)CStringManager.MemStringType];
                MemSkillTxt.text = CSingleton<COtherConverter>.GetInst.GetActSkillInfo(Data.MemActiveSkill[input.SkillCode - 1], (uint)Data.MemRank);

                MemSkillExplainBtn = 1;
                MemSkillExplainTime = 1.0f;
                // Stored for Update, which passes it to SetSkillTile once the panel is shown.
                MemSkillIdx = input.SkillCode - 1;
            }
        }
    }

    /// <summary>
    /// Click handler for both skill buttons. It hides the tutorial guide, swallows the click that
    /// ends a long press, then in manual mode checks the skill's use condition and the battle state
    /// before reserving the skill in CSkillManager.
    /// </summary>
    void SkillDelegate(GameObject obj_, object data_)
    {
        switch (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState)
        {
            case Common.eTutorial.Battle:
            case Common.eTutorial.Battle_FriendSummon:
                CSingleton<CGUIBattleControl>.GetInst.OpenGuideAttack(false);
                break;
        }

        // 터치로 스킬을 사용하는중에 꾹 눌렀다면 넘어간다.
        if (MemSkillExplainBtn == 2)
        {
            // A long press already showed the explanation, so this click only resets the state and
            // does not cast.
            MemSkillExplainBtn = 0;
            return;
        }

        if (data_ == null) { return; }
        if (false == (data_ is SkillInput)) { return; }

        SkillInput input = (SkillInput)data_;

        long serID = input.CharCode;
        int actIdx = input.SkillCode;

        // 수동인 상태이면
        if (serID != 0 && PlayerPrefs.GetInt("AutoSkill") != 1)
        {
            // 드레인 스킬 예외처리 및 조건 처리
            if (false == CheckReserveSkill(serID, actIdx))
            {
                // CheckReserveSkill has already opened the matching hint panel.
                Debug.Log("CheckReserveSkill FALSE");
                return;
            }

            // 에러났을떄는 스킬을 넣어주지 않는다.
            // 다른곳이면
            IFrameBattle Frame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
            // 완전평타시석은 로드가 부족하면 취소한다.
            if (Frame.MemLoadLv == Common.eBattleProc.ATTACK_Wait
               && CCharMngr.Get.MemCharData.ContainsKey(serID)
               && false == CCharMngr.Get.MemCharData[serID].MemBattleInfo.ReserveDead
               && CCharMngr.Get.MemCharData[serID].MemState != AniState.Tired
               && 0f >= CCharMngr.Get.MemCharData[serID].MemCoolDownTime[actIdx - 1].MemSkill
               && true == CCharMngr.Get.MemCharData[serID].MemBuffSt.SkillAttack ) 
            {
                // Under near-attack silence, a skill with distance NONE, Front_Short, Center_Short
                // or Dash is refused without any hint.
                MercenaryBase Data = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[serID].MemChrStatus.MemDataID);
                CActSkillData ActData = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(Data.MemActiveSkill[actIdx - 1]);

                // 근거리 침묵중일때
                if (CCharMngr.Get.MemCharData[serID].MemBuffSt.NearAtk == false)
                {
                    if (ActData.Distance == Common.eDistance.NONE
                        || ActData.Distance == Common.eDistance.Front_Short
                        || ActData.Distance == Common.eDistance.Center_Short
                        || ActData.Distance == Common.eDistance.Dash)
                    {
                        return;
                    }
                }

                // Action stores the skill code 1 or 2, while a normal attack stores
                // eSkillType.NormalAtk.
                CSkillManager.Get.MemReserveManual = new CSkillManager.ReserveManual();
                CSkillManager.Get.MemReserveManual.ChrPK = serID;
                CSkillManager.Get.MemReserveManual.Action = actIdx;

                CloseExplain();

                // Restarts the effect of the clicked button, index code - 1.
                MemSkillBtn.SkillBtns[actIdx - 1].ClickEfc.SetActive(false);
                MemSkillBtn.SkillBtns[actIdx - 1].ClickEfc.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Returns whether the skill's use condition has a target right now. On false, it first opens
    /// the matching hint panel, unless that panel is already visible, and restarts the shared
    /// timer. Unknown characters and skills without a listed condition return true, leaving the
    /// remaining checks to the caller.
    /// </summary>
    bool CheckReserveSkill(long SerID, int skillIdx_)
    {
        if (CCharMngr.Get.MemCharData.ContainsKey(SerID))
        {
            MercenaryBase Data = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[SerID].MemChrStatus.MemDataID);

            CActSkillData ActData = null;
            ActData = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(Data.MemActiveSkill[skillIdx_ - 1]);

            //스킬 경우에 따른 처리
            int myAllyType = (int)CCharMngr.Get.MemCharData[SerID].MemBattleInfo.AllyType;
            //죽은자 존재시 부활 스킬
            switch (ActData.SkillEmployCondition)
            {
                // True if any character of the same ally type has HP 0 or below and was created in
                // the same wave as the caster.
                case Common.eSkillEnployCondition.Resurrection: //부활
                    foreach (KeyValuePair<long, CBattleChr> loop_1 in CCharMngr.Get.MemCharData)
                    {
                        //자군이고 hp가 0보다 작은데 배틀필드가 같을때
                        if (((int)loop_1.Value.MemBattleInfo.AllyType == myAllyType)
                            && (0 >= loop_1.Value.MemChrStatus.MemHp)
                            && (loop_1.Value.MemCreateWave == CCharMngr.Get.MemCharData[SerID].MemCreateWave))

                        {
                            return true;
                        }
                    }

                    if (!MemRevivalExplain.activeInHierarchy)
                    {
                        MemHealExplain.SetActive(false);
                        MemRevivalExplain.SetActive(false);
                        MemBuffExplain.SetActive(false);
                        MemDeBuffExplain.SetActive(false);
                        MemSpeedExplain.SetActive(false);
                        MemSkillExplain.SetActive(false);
                        MemAutoExplain.SetActive(false);
                        MemRevivalExplain.SetActive(true);
                        MemToolTipOpen = true;
                        MemToolTipTime = 0;
                    }
                    return false;
                    
                // Scans the caster side's formation grid, MemFormationMax by MemFormationMax cells
                // (3 gives 9 cells), skipping empty cells with id 0. Target-self skills consider
                // only the caster's cell. A living, non-ReserveDead character whose HP ratio is
                // below 0.98 returns true.
                case Common.eSkillEnployCondition.Heal: //힐
                    for (int BattlePositionX = 0; BattlePositionX < CBattleManager.Get.MemFormationMax; ++BattlePositionX)
                    {
                        for (int BattlePositionY = 0; BattlePositionY < CBattleManager.Get.MemFormationMax; ++BattlePositionY)
                        {
                            long loop_SerID = CCharMngr.Get.MemFormationID[myAllyType][BattlePositionX, BattlePositionY];

                            if (0 != loop_SerID)
                            {
                                //스킬대상이 자신일때
                                if (ActData.TargetCondition == Common.eTargetCondition.My && loop_SerID != SerID)
                                {
                                    continue;
                                }

                                // 죽어있지 않고 아직 멀쩡하다면...
                                if (0 < CCharMngr.Get.MemCharData[loop_SerID].MemChrStatus.MemHp
                                    && false == CCharMngr.Get.MemCharData[loop_SerID].MemBattleInfo.ReserveDead)
                                {
                                    // HP가 98%이하면 힐 사용
                                    float hp = CCharMngr.Get.MemCharData[loop_SerID].MemChrStatus.MemHp /
                                                CCharMngr.Get.MemCharData[loop_SerID].MemChrStatus.MemMaxHp;

                                    if (0.98f > hp)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }

                    if (!MemHealExplain.activeInHierarchy)
                    {
                        MemHealExplain.SetActive(false);
                        MemRevivalExplain.SetActive(false);
                        MemBuffExplain.SetActive(false);
                        MemDeBuffExplain.SetActive(false);
                        MemSpeedExplain.SetActive(false);
                        MemSkillExplain.SetActive(false);
                        MemAutoExplain.SetActive(false);
                        MemHealExplain.SetActive(true);
                        MemToolTipOpen = true;
                        MemToolTipTime = 0;
                    }
                    return false;
                    
                // Target-self skills look only at the caster's own buff list; any other target
                // scans every living ally. Finding a Debuff-type entry returns true.
                case Common.eSkillEnployCondition.DebuffDispel: //상태이상 해제
                    Common.eTargetCondition target = ActData.TargetCondition;

                    switch (target)
                    {
                        case Common.eTargetCondition.My: //자기 자신만 해제
                            {
                                foreach (BuffBase loop_buff in CCharMngr.Get.MemCharData[SerID].MemBuffList)
                                {
                                    CBuffBase BuffData = CSingleton<COtherXMLParser>.GetInst.GetBuffBaseData(loop_buff.MemID);

                                    if (Common.eBuffType.Debuff == BuffData.BuffType)
                                    {
                                        return true;
                                    }
                                }

                                if (!MemBuffExplain.activeInHierarchy)
                                {
                                    MemHealExplain.SetActive(false);
                                    MemRevivalExplain.SetActive(false);
                                    MemBuffExplain.SetActive(false);
                                    MemDeBuffExplain.SetActive(false);
                                    MemSpeedExplain.SetActive(false);
                                    MemBuffExplain.SetActive(true);
                                    MemSkillExplain.SetActive(false);
                                    MemAutoExplain.SetActive(false);
                                    MemToolTipOpen = true;
                                    MemToolTipTime = 0;
                                }
                            }
                            break;

                        default: //아군 전체 해제
                            //상태이상을 가지고있는 or 죽은 캐릭터는 넘긴다.
                            foreach (KeyValuePair<long, CBattleChr> loop in CCharMngr.Get.MemCharData)
                            {
                                if (((int)loop.Value.MemBattleInfo.AllyType == myAllyType)
                                    && (0 < loop.Value.MemChrStatus.MemHp))
                                {
                                    //상태이상을 가지고있다면 넘긴다!
                                    foreach (BuffBase loop_buff in loop.Value.MemBuffList)
                                    {
                                        CBuffBase BuffData = CSingleton<COtherXMLParser>.GetInst.GetBuffBaseData(loop_buff.MemID);

                                        if (Common.eBuffType.Debuff == BuffData.BuffType)
                                        {
                                            return true;
                                        }
                                    }
                                   
                                }
                            }

                            if (!MemBuffExplain.activeInHierarchy)
                            {
                                MemHealExplain.SetActive(false);
                                MemRevivalExplain.SetActive(false);
                                MemBuffExplain.SetActive(false);
                                MemDeBuffExplain.SetActive(false);
                                MemSpeedExplain.SetActive(false);
                                MemBuffExplain.SetActive(true);
                                MemSkillExplain.SetActive(false);
                                MemAutoExplain.SetActive(false);
                                MemToolTipOpen = true;
                                MemToolTipTime = 0;
                            }
                            break;
                    }
                    return false;
                    
                // Looks at living characters of any other ally type, and any Buff-type entry
                // returns true. Without one, the debuff hint panel opens.
                case Common.eSkillEnployCondition.BuffDispel: //버프 해제
                    {
                        //상태이상을 가지고있지 않거나 죽은 캐릭터는 넘긴다.
                        foreach (KeyValuePair<long, CBattleChr> loop in CCharMngr.Get.MemCharData)
                        {
                            if ((int)loop.Value.MemBattleInfo.AllyType != myAllyType
                                && 0 < loop.Value.MemChrStatus.MemHp)
                            {
                                foreach (BuffBase loop_buff in loop.Value.MemBuffList)
                                {
                                    CBuffBase BuffData = CSingleton<COtherXMLParser>.GetInst.GetBuffBaseData(loop_buff.MemID);

                                    if (BuffData.BuffType == Common.eBuffType.Buff)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }

                        if (!MemDeBuffExplain.activeInHierarchy)
                        {
                            MemHealExplain.SetActive(false);
                            MemRevivalExplain.SetActive(false);
                            MemBuffExplain.SetActive(false);
                            MemDeBuffExplain.SetActive(false);
                            MemSpeedExplain.SetActive(false);
                            MemSkillExplain.SetActive(false);
                            MemAutoExplain.SetActive(false);
                            MemDeBuffExplain.SetActive(true);
                            MemToolTipOpen = true;
                            MemToolTipTime = 0;
                        }
                    }
                    return false;
                    
                default:
                    return true;
                    
            }
        }

        // An unknown caster passes here; SkillDelegate's ContainsKey check then refuses it.
        return true;
    }

    /// <summary>
    /// Public opener for the speed hint. It hides the other panels, starts the shared timer and
    /// does nothing if the hint is already visible.
    /// </summary>
    public void SpeedExplain()
    {
        // 모르는 스피드 설명
        if (false == MemSpeedExplain.activeInHierarchy)
        {
            MemHealExplain.SetActive(false);
            MemRevivalExplain.SetActive(false);
            MemBuffExplain.SetActive(false);
            MemDeBuffExplain.SetActive(false);
            MemSkillExplain.SetActive(false);
            MemAutoExplain.SetActive(false);
            MemSpeedExplain.SetActive(true);
            MemToolTipOpen = true;
            MemToolTipTime = 0;
        }
    }

    /// <summary>
    /// Public opener for the auto hint; when the guard passes, it hides the other panels and starts
    /// the shared timer.
    /// </summary>
    public void AutoExplain()
    {
        // 모르는 오토 설명
        if (false == MemSpeedExplain.activeInHierarchy)
        {
            MemHealExplain.SetActive(false);
            MemRevivalExplain.SetActive(false);
            MemBuffExplain.SetActive(false);
            MemDeBuffExplain.SetActive(false);
            MemSpeedExplain.SetActive(false);
            MemSkillExplain.SetActive(false);
            MemAutoExplain.SetActive(true);
            MemToolTipOpen = true;
            MemToolTipTime = 0;
        }
    }

    /// <summary>
    /// Sends the friend only while the battle frame reports neither a win nor a loss. It flags
    /// CSkillManager.MemFriend and shows the ready effect, and during the friend-attack tutorial
    /// step it also triggers the tutorial's friend attack.
    /// </summary>
    void FriendDelegate(GameObject obj_, object data_)
    {
        IFrameBattle Frame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;

        // 승패 상황이 아니면 보내준다.
        if (0 == Frame.MemWinProc && 0 == Frame.MemLostProc)
        {
            MemFriendReady.SetActive(true);
            CSkillManager.Get.MemFriend = true;

			if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eFRIEND_ATTACK)
			{
				CSingleton<CBattleTutorialManager>.GetInst.ActionFriendAttack();
			}
        }
    }

    /// <summary>
    /// Forces the auto panel. Update may change it again on the next frame according to its own
    /// rules.
    /// </summary>
    public void Tutorial_AutoBtnActiveSetting()
    {
        MemSkillBtn.AutoObj.SetActive(true);
        MemSkillBtn.SkillObj.SetActive(false);
    }

    /// <summary>
    /// Tutorial window's normal-attack handler, bound by Tutorial_BtnSetting. It plays the UI sound
    /// on every click and applies the same checks as NormalAtkDelegate before reserving.
    /// </summary>
    void Tutorial_NormalAtkDelegate(GameObject obj_, object data_)
    {

        FModManager.GetInstance.PlaySoundUI(6022);

        if (data_ == null) { return; }
        if (false == (data_ is long)) { return; }

        long serID = (long)data_;

        // 수동인 상태이면
        if (serID != 0 && PlayerPrefs.GetInt("AutoSkill") != 1)
        {
            // 다른곳이면
            IFrameBattle Frame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
            // 완전평타시석은 로드가 부족하면 취소한다.
            if (Frame.MemLoadLv == Common.eBattleProc.ATTACK_Wait
                && CCharMngr.Get.MemCharData.ContainsKey(serID)
                && false == CCharMngr.Get.MemCharData[serID].MemBattleInfo.ReserveDead
                && CCharMngr.Get.MemCharData[serID].MemState != AniState.Tired)
            {
                CSkillManager.Get.MemReserveManual = new CSkillManager.ReserveManual();
                CSkillManager.Get.MemReserveManual.ChrPK = serID;
                CSkillManager.Get.MemReserveManual.Action = (int)Common.eSkillType.NormalAtk;

                CloseExplain();

                MemSkillBtn.MemNormalAtkEfc.SetActive(false);
                MemSkillBtn.MemNormalAtkEfc.SetActive(true);

                // The tutorial advances only after the reservation was accepted.
                CSingleton<CGUITutorialMgr>.GetInst.BattleFirstProcess(4);
            }
        }
    }

    /// <summary>
    /// Tutorial window's skill handler. It plays the sound and advances the tutorial on every
    /// click, before any check, then reserves the skill when CheckReserveSkill and the battle-state
    /// conditions pass.
    /// </summary>
    void Tutorial_SkillDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        CSingleton<CGUITutorialMgr>.GetInst.BattleFirstProcess(7);

        if (data_ == null) { return; }
        if (false == (data_ is SkillInput)) { return; }

        SkillInput input = (SkillInput)data_;

        long serID = input.CharCode;
        int actIdx = input.SkillCode;

        // 수동인 상태이면
        if (serID != 0 && PlayerPrefs.GetInt("AutoSkill") != 1)
        {
            // 드레인 스킬 예외처리 및 조건 처리
            if (false == CheckReserveSkill(serID, actIdx))
            {
                return;
            }

            // 에러났을떄는 스킬을 넣어주지 않는다.
            // 다른곳이면
            IFrameBattle Frame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
            // 완전평타시석은 로드가 부족하면 취소한다.
            if (Frame.MemLoadLv == Common.eBattleProc.ATTACK_Wait
               && CCharMngr.Get.MemCharData.ContainsKey(serID)
               && false == CCharMngr.Get.MemCharData[serID].MemBattleInfo.ReserveDead
               && CCharMngr.Get.MemCharData[serID].MemState != AniState.Tired
               && 0f >= CCharMngr.Get.MemCharData[serID].MemCoolDownTime[actIdx - 1].MemSkill
               && true == CCharMngr.Get.MemCharData[serID].MemBuffSt.SkillAttack)
            {
                CSkillManager.Get.MemReserveManual = new CSkillManager.ReserveManual();
                CSkillManager.Get.MemReserveManual.ChrPK = serID;
                CSkillManager.Get.MemReserveManual.Action = actIdx;

                CloseExplain();

                MemSkillBtn.SkillBtns[actIdx - 1].ClickEfc.SetActive(false);
                MemSkillBtn.SkillBtns[actIdx - 1].ClickEfc.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Tutorial window's friend handler. It sends the friend without the win or loss check and
    /// reports the step to the tutorial manager.
    /// </summary>
    void Tutorial_FriendDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        MemFriendReady.SetActive(true);
        CSkillManager.Get.MemFriend = true;
        CSingleton<CGUITutorialMgr>.GetInst.FriendSummonBattleProcess(100); // 파티원 소환 하면서 끝난다.
    }

    /// <summary>
    /// Only in the Battle, Auto_Battle and Battle_FriendSummon tutorial states, and only while the
    /// manager's flag is false: binds the tutorial window's buttons to the handlers above and sets
    /// the top option and speed buttons. The flag is stored on the tutorial manager, so this
    /// repeats only if the manager resets it.
    /// </summary>
    void Tutorial_BtnSetting()
    {
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle ||
            CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Auto_Battle ||
            CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle_FriendSummon)
        {
            if (false == CSingleton<CGUITutorialMgr>.GetInst.MemBattleIconBtnSetting)
            {
                // Skill buttons use indices 0 and 1 and the normal attack uses index 2, matching
                // the parameter setup in SetSkillData.
                for (int i = 0; i < 2; ++i)
                {
                    CSingleton<CGUITutorialMgr>.GetInst.GetBattleTutorialWin().BattleIcon_SkillBtnSetting(Tutorial_SkillDelegate, i);
                }
                
                CSingleton<CGUITutorialMgr>.GetInst.GetBattleTutorialWin().BattleIcon_NormalAtkBtn_Setting(Tutorial_NormalAtkDelegate, 2);
                CSingleton<CGUITutorialMgr>.GetInst.GetBattleTutorialWin().BattleIcon_FriendBtn_Setting(Tutorial_FriendDelegate);
                CSingleton<CGUITutorialMgr>.GetInst.GetBattleTutorialWin().BattleIcon_FastBtn_Setting(CSingleton<CGUIBattleControl>.GetInst.Tutorial_2ToFastBtn);
                switch (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState)
                {
                    // The option button is shown only in the auto-battle tutorial; the speed
                    // button is hidden in all three states.
                    case Common.eTutorial.Battle_FriendSummon: case Common.eTutorial.Battle:
                        CSingleton<CGUIBattleControl>.GetInst.TopOptionBtnAtive(false);
                        CSingleton<CGUIBattleControl>.GetInst.TopSpeedBtnAtive(false);
                        break;
                    case Common.eTutorial.Auto_Battle:
                        CSingleton<CGUIBattleControl>.GetInst.TopOptionBtnAtive(true);
                        CSingleton<CGUIBattleControl>.GetInst.TopSpeedBtnAtive(false);
                        break;
                }
                CSingleton<CGUITutorialMgr>.GetInst.MemBattleIconBtnSetting = true;
            }
        }
    }

    /// <summary>
    /// Shows or hides the attack guide object. The null checks let callers use it before Init or
    /// after Destroy without throwing.
    /// </summary>
    public void OpenGuideAttack(bool active_)
    {
        if (null != MemSkillBtn && null != MemSkillBtn.OverTimeAtk)
        {
            MemSkillBtn.OverTimeAtk.SetActive(active_);
        }
    }
}
