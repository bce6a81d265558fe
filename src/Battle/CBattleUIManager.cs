using System.Collections.Generic;
using UnityEngine;
using Common;

/// <summary>
/// The battle's floating UI: HP bars that follow their units, damage and buff-name popups that
/// rise and fade, the skill name board, the counter mark and the skill tile. Everything hangs
/// under one root object; Update moves and expires it, Release removes it all at the end of a
/// battle.
/// </summary>
public class CBattleUIManager
{
    /// <summary>A popup that follows its anchor, rises, and is removed when its time is over.</summary>
    private class FloatText
    {
        public GameObject Obj;
        public Transform Anchor;
        public Vector3 Offset;
        public float Delay;
        public float Time;
        public float LifeTime;
    }

    private class HpBar
    {
        public GameObject Obj;
        public Transform Anchor;
        public Vector3 Offset;
    }

    private const float POPUP_TIME = 1.0f;
    private const float POPUP_RISE = 0.5f;

    /// <summary>Colours of the damage popup types: hit, critical, heal, evasion, damage over time, shield.</summary>
    private static readonly Color[] MemDamageColor = new Color[]
    {
        Color.white, Color.yellow, new Color(0.3f, 0.6f, 1f), Color.gray, new Color(0.6f, 0.1f, 0.6f), new Color(0.6f, 0.9f, 1f),
    };

    private static CBattleUIManager Instance;

    private GameObject MemRoot;
    private List<FloatText> MemPopups = new List<FloatText>();
    private Dictionary<long, HpBar> MemHpBars = new Dictionary<long, HpBar>();
    private GameObject MemSkillTile;
    private bool MemExpEffect;

    public static CBattleUIManager GetInstance
    {
        get
        {
            if (Instance == null)
            {
                Instance = new CBattleUIManager();
            }
            return Instance;
        }
    }

    private GameObject MemCenter;
    private GameObject MemHpTop;

    private GameObject Root
    {
        get
        {
            if (null == MemRoot)
            {
                MemRoot = new GameObject("BattleUI");
            }
            return MemRoot;
        }
    }

    private GameObject Child(ref GameObject obj_, string name_)
    {
        if (null == obj_)
        {
            obj_ = new GameObject(name_);
            obj_.transform.parent = Root.transform;
        }
        return obj_;
    }

    /// <summary>Center anchor of the battle UI, for full-screen battle effects.</summary>
    public GameObject MemAnchorCen
    {
        get { return Child(ref MemCenter, "Anchor-Center"); }
    }

    /// <summary>Holder of all HP bars, turned with the camera in raids.</summary>
    public GameObject MemHpBarTop
    {
        get { return Child(ref MemHpTop, "HpBarTop"); }
    }

    private GameObject Make(string prefab_, string name_)
    {
        GameObject obj = null;
        Object res = Resources.Load(prefab_);
        if (null != res)
        {
            obj = GameObject.Instantiate(res) as GameObject;
        }
        if (null == obj)
        {
            obj = new GameObject(name_);
        }
        obj.name = name_;
        obj.transform.parent = Root.transform;
        obj.SetActive(true);
        return obj;
    }

    private UILabel LabelOf(GameObject obj_)
    {
        UILabel label = obj_.GetComponent<UILabel>();
        if (null == label)
        {
            label = obj_.AddComponent<UILabel>();
        }
        return label;
    }

    private void AddPopup(GameObject obj_, Transform anchor_, Vector3 offset_, float delay_, float lifeTime_)
    {
        FloatText popup = new FloatText();
        popup.Obj = obj_;
        popup.Anchor = anchor_;
        popup.Offset = offset_;
        popup.Delay = delay_;
        popup.LifeTime = lifeTime_;
        obj_.transform.position = anchor_.position + offset_;
        if (0f < delay_)
        {
            obj_.SetActive(false);
        }
        MemPopups.Add(popup);
    }

    /// <summary>
    /// Shows a number (or word) over a unit. type_ picks the look: 0 hit, 1 critical, 2 heal,
    /// 3 evasion, 4 damage over time, 5 shield hit. delay_ holds the popup back that long.
    /// </summary>
    public void CreateDamage(Transform dummy_, string text_, int type_, float delay_ = 0f)
    {
        if (null == dummy_)
            return;
        GameObject obj = Make("Prefab/BattleDamage", "Damage");
        UILabel label = LabelOf(obj);
        label.text = text_;
        if (0 <= type_ && type_ < MemDamageColor.Length)
        {
            label.color = MemDamageColor[type_];
        }
        AddPopup(obj, dummy_, Vector3.zero, delay_, POPUP_TIME);
    }

    /// <summary>Shows a buff's name over the unit; type_ 2 marks a passive's buff.</summary>
    public void CreateBuffName(CBattleChr chr_, string name_, int type_)
    {
        if (null == chr_ || string.IsNullOrEmpty(name_) || !chr_.MemDummylst.ContainsKey("Dummy_ID"))
            return;
        GameObject obj = Make("Prefab/BattleBuffName", "BuffName");
        UILabel label = LabelOf(obj);
        label.text = name_;
        label.color = (2 == type_) ? Color.yellow : Color.white;
        AddPopup(obj, chr_.MemDummylst["Dummy_ID"].transform, new Vector3(0f, 0.2f, 0f), 0f, POPUP_TIME);
    }

    /// <summary>Counter-attack mark over the unit that strikes back.</summary>
    public void CreateCountAttack(Transform dummy_, eTeamType ally_)
    {
        if (null == dummy_)
            return;
        GameObject obj = Make(eTeamType.Ally == ally_ ? "Prefab/BattleCounterBlue" : "Prefab/BattleCounterRed", "Counter");
        AddPopup(obj, dummy_, new Vector3(0f, 0.3f, 0f), 0f, POPUP_TIME);
    }

    /// <summary>The name board of the skill a unit casts.</summary>
    public void CreateSkillBoard(Transform dummy_, string name_, eTeamType ally_)
    {
        if (null == dummy_)
            return;
        GameObject obj = Make(eTeamType.Ally == ally_ ? "Prefab/SkillBoardBlue" : "Prefab/SkillBoardRed", "SkillBoard");
        LabelOf(obj).text = name_;
        AddPopup(obj, dummy_, new Vector3(0f, 0.4f, 0f), 0f, POPUP_TIME * 1.5f);
    }

    /// <summary>
    /// Plays a passive's effect on the UI when it is a UI effect ("sfx-ui" effects) and returns
    /// it; any other effect gives null, and the caller plays it in the world instead.
    /// </summary>
    public GameObject CreateUIEffect(CBattleChr chr_, string efcName_)
    {
        if (null == chr_ || string.IsNullOrEmpty(efcName_) || !efcName_.StartsWith("sfx-ui") || !chr_.MemDummylst.ContainsKey("Dummy_ID"))
            return null;
        GameObject obj = Make("Effect/05. ui/" + efcName_, efcName_);
        AddPopup(obj, chr_.MemDummylst["Dummy_ID"].transform, Vector3.zero, 0f, POPUP_TIME);
        return obj;
    }

    private HpBar NewBar(long pk_, string prefab_, Transform dummy_, Vector3 offset_)
    {
        Delete(pk_);
        HpBar bar = new HpBar();
        bar.Obj = Make(prefab_, "HP_" + pk_);
        bar.Obj.transform.parent = MemHpBarTop.transform;
        bar.Anchor = dummy_;
        bar.Offset = offset_;
        bar.Obj.transform.position = dummy_.position + offset_;
        MemHpBars[pk_] = bar;

        if (CCharMngr.Get.MemCharData.ContainsKey(pk_))
        {
            HPInfo info = new HPInfo();
            info.MemHp = FindSprite(bar.Obj, "HP");
            info.MemShield = FindSprite(bar.Obj, "Shield");
            Transform back = bar.Obj.transform.FindChild("ShieldBack");
            info.MemShieldBack = (null != back) ? back.gameObject : null;
            if (null != info.MemShieldBack)
            {
                info.MemShieldBack.SetActive(false);
            }
            CCharMngr.Get.MemCharData[pk_].MemHpBar = info;
        }
        return bar;
    }

    private static UISprite FindSprite(GameObject obj_, string name_)
    {
        Transform child = obj_.transform.FindChild(name_);
        if (null == child)
            return null;
        UISprite sprite = child.GetComponent<UISprite>();
        if (null == sprite)
        {
            sprite = child.gameObject.AddComponent<UISprite>();
        }
        return sprite;
    }

    /// <summary>HP bar of a unit, blue for the player's side and red for the enemy.</summary>
    public void CreateHP(long pk_, Transform dummy_, eTeamType ally_)
    {
        if (null == dummy_)
            return;
        NewBar(pk_, eTeamType.Ally == ally_ ? "Prefab/HPBarBlue" : "Prefab/HPBarRed", dummy_, Vector3.zero);
    }

    public void CreateCastleHp(long pk_, Transform dummy_, Vector3 offset_)
    {
        if (null == dummy_)
            return;
        NewBar(pk_, "Prefab/HPBarCastle", dummy_, offset_);
    }

    public void CreateWeaponHp(long pk_, Transform dummy_)
    {
        CreateWeaponHp(pk_, dummy_, Vector3.zero);
    }

    public void CreateWeaponHp(long pk_, Transform dummy_, Vector3 offset_)
    {
        if (null == dummy_)
            return;
        NewBar(pk_, "Prefab/HPBarWeapon", dummy_, offset_);
    }

    /// <summary>Removes a unit's HP bar.</summary>
    public void Delete(long pk_)
    {
        HpBar bar;
        if (MemHpBars.TryGetValue(pk_, out bar))
        {
            if (null != bar.Obj)
            {
                Object.Destroy(bar.Obj);
            }
            MemHpBars.Remove(pk_);
        }
    }

    /// <summary>Shows the name of skill idx_ (0..3) of the unit on the skill tile.</summary>
    public void SetSkillTile(long pk_, int idx_)
    {
        if (!CCharMngr.Get.MemCharData.ContainsKey(pk_))
            return;
        MercenaryBase mercenary = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[pk_].MemChrStatus.MemDataID);
        if (null == mercenary || idx_ < 0 || idx_ >= mercenary.MemActiveSkill.Length)
            return;
        CActSkillData skill = COtherXMLParser.GetInst.GetActSkillData(mercenary.MemActiveSkill[idx_]);
        if (null == skill)
            return;
        if (null == MemSkillTile)
        {
            MemSkillTile = Make("Prefab/SkillTile", "SkillTile");
        }
        LabelOf(MemSkillTile).text = skill.SkillName[(int)CStringManager.MemStringType];
        MemSkillTile.SetActive(true);
    }

    public void CloseSkillTile()
    {
        if (null != MemSkillTile)
        {
            MemSkillTile.SetActive(false);
        }
    }

    /// <summary>
    /// The battle is won and the result follows: the HP bars are hidden so the experience effect
    /// of the result shows alone.
    /// </summary>
    public void StartExpEffect()
    {
        MemExpEffect = true;
        foreach (HpBar bar in MemHpBars.Values)
        {
            if (null != bar.Obj)
            {
                bar.Obj.SetActive(false);
            }
        }
    }

    public void Update()
    {
        for (int i = MemPopups.Count - 1; i >= 0; --i)
        {
            FloatText popup = MemPopups[i];
            if (null == popup.Obj)
            {
                MemPopups.RemoveAt(i);
                continue;
            }
            if (0f < popup.Delay)
            {
                popup.Delay -= Time.deltaTime;
                if (0f < popup.Delay)
                    continue;
                popup.Obj.SetActive(true);
            }
            popup.Time += Time.deltaTime;
            if (popup.LifeTime <= popup.Time)
            {
                Object.Destroy(popup.Obj);
                MemPopups.RemoveAt(i);
                continue;
            }
            float rate = popup.Time / popup.LifeTime;
            Vector3 basePos = (null != popup.Anchor) ? popup.Anchor.position : popup.Obj.transform.position;
            popup.Obj.transform.position = basePos + popup.Offset + new Vector3(0f, POPUP_RISE * rate, 0f);
            UILabel label = popup.Obj.GetComponent<UILabel>();
            if (null != label)
            {
                label.alpha = 1f - rate;
            }
        }

        if (MemExpEffect)
            return;
        foreach (KeyValuePair<long, HpBar> pair in MemHpBars)
        {
            HpBar bar = pair.Value;
            if (null == bar.Obj || null == bar.Anchor)
                continue;
            bar.Obj.transform.position = bar.Anchor.position + bar.Offset;
            if (!CCharMngr.Get.MemCharData.ContainsKey(pair.Key))
                continue;
            CBattleChr chr = CCharMngr.Get.MemCharData[pair.Key];
            if (null != chr.MemHpBar && null != chr.MemHpBar.MemHp && 0f < chr.MemChrStatus.MemMaxHp)
            {
                chr.MemHpBar.MemHp.fillAmount = Mathf.Clamp01(chr.MemChrStatus.MemHp / chr.MemChrStatus.MemMaxHp);
            }
        }
    }

    /// <summary>Removes all battle UI at the end of a battle.</summary>
    public void Release()
    {
        foreach (FloatText popup in MemPopups)
        {
            if (null != popup.Obj)
                Object.Destroy(popup.Obj);
        }
        MemPopups.Clear();
        foreach (HpBar bar in MemHpBars.Values)
        {
            if (null != bar.Obj)
                Object.Destroy(bar.Obj);
        }
        MemHpBars.Clear();
        if (null != MemRoot)
        {
            Object.Destroy(MemRoot);
        }
        MemRoot = null;
        MemCenter = null;
        MemHpTop = null;
        MemSkillTile = null;
        MemExpEffect = false;
    }
}
