using System.Collections.Generic;
using UnityEngine;
using Common;

/// <summary>
/// Fixed siege line-up for the intro siege, which has no server match data: the attacking and
/// defending soldiers (data id and server id per formation slot, 0 for an empty slot), the siege
/// weapons of both sides, and the defenders of the second wave. The server ids are the ones the
/// intro's tutorial steps (CWarfareTutorialManager) and the battle manager address: attackers
/// 1-5, defenders 201-204, the defenders' garrison weapons 301-304, second-wave defenders
/// 10000-10003.
/// </summary>
public class CTESTWarfare : CSingleton<CTESTWarfare>
{
    public uint[] MemAtkFormation = { 1063, 1093, 1103, 1123, 1173, 0, 0, 0, 0 };
    public long[] MemAtkSerID = { 1, 2, 3, 4, 5, 0, 0, 0, 0 };
    public uint[] MemDefFormation = { 1183, 1193, 1183, 1193, 0, 0, 0, 0, 0 };
    public long[] MemDefSerID = { 201, 202, 203, 204, 0, 0, 0, 0, 0 };
    public uint[] MemDefFormation2 = { 1183, 1193, 1183, 1193, 0, 0, 0, 0, 0 };
    public long[] MemDefSerID2 = { 10000, 10001, 10002, 10003, 0, 0, 0, 0, 0 };
    public uint[] MemAtkWeapon = new uint[(int)eSoldierPosByTeam.Max];
    public long[] MemAtkWeaponSerID = new long[(int)eSoldierPosByTeam.Max];
    public uint[] MemDefWeapon = { 9021, 9021, 9021, 9021, 0, 0, 0, 0 };
    public long[] MemDefWeaponSerID = { 301, 302, 303, 304, 0, 0, 0, 0 };
}

/// <summary>
/// The siege wall object: StartExplosion plays the wall's break-down stage (0 small, 1 middle,
/// 2 large, as CHARTYPE) by showing that stage's child "Explosion0".."Explosion2".
/// </summary>
public class CWarfareWallMngr : MonoBehaviour
{
    public int MemStage = -1;

    public void StartExplosion(CHARTYPE type_)
    {
        StartExplosion((int)type_);
    }

    public void StartExplosion(int stage_)
    {
        MemStage = stage_;
        for (int i = 0; i <= (int)CHARTYPE.CASTLE_LARGE; ++i)
        {
            Transform child = transform.FindChild("Explosion" + i);
            if (null != child)
            {
                child.gameObject.SetActive(i == stage_);
            }
        }
    }
}

/// <summary>
/// Buff effect object on a unit (found in the buff effect prefab): it knows who cast the buff and
/// on whom, and follows the target while both stand.
/// </summary>
public class CBattleBuffEffect : MonoBehaviour
{
    public CBattleChr MemAtker;
    public CBattleChr MemTarget;

    void Update()
    {
        if (null != MemTarget && MemTarget.MemDummylst.ContainsKey("Dummy_ID") && null != MemTarget.MemDummylst["Dummy_ID"])
        {
            transform.position = MemTarget.MemDummylst["Dummy_ID"].transform.position;
        }
    }
}

/// <summary>
/// The buff box of the town status bar: Start takes the box object, Chack shows the box while any
/// buff icon under it is on, and clicking it opens its tooltip, which Clouse closes.
/// </summary>
public class CMainBuff
{
    private GameObject MemRoot;
    private GameObject MemToolTip;

    public void Start(GameObject root_)
    {
        MemRoot = root_;
        Transform tip = MemRoot.transform.FindChild("ToolTip");
        MemToolTip = (null != tip) ? tip.gameObject : null;
        if (null != MemToolTip)
        {
            MemToolTip.SetActive(false);
        }
        UIEventListener.Get(MemRoot).onClick = ToolTipDelegate;
        Chack();
    }

    private void ToolTipDelegate(GameObject obj_, object data_)
    {
        if (null != MemToolTip)
        {
            MemToolTip.SetActive(!MemToolTip.activeSelf);
        }
    }

    public void Chack()
    {
        if (null == MemRoot)
            return;
        bool any = false;
        foreach (Transform child in MemRoot.transform)
        {
            if (child.gameObject != MemToolTip && child.gameObject.activeSelf)
            {
                any = true;
                break;
            }
        }
        if (!any)
        {
            Clouse();
        }
    }

    public void Clouse()
    {
        if (null != MemToolTip)
        {
            MemToolTip.SetActive(false);
        }
    }
}

/// <summary>
/// Screen fade of scene changes on the persistent FadeInOut object. FadeOutStart darkens the
/// screen (alpha up to 1), FadeInStart clears it (down to 0); the _W forms do the same in white.
/// Speed_ is the alpha change per frame.
/// </summary>
public class CFadeInOut
{
    public float MemAlpa = 0f;
    protected UISprite MemSprite;
    protected eFadeID MemState = eFadeID.FI_Init;
    protected float MemSpeed;

    protected virtual string SpriteName { get { return "Camera/Anchor-SingletonCenter/Fade"; } }

    public void CreatePanel(GameObject panel_)
    {
        Transform fade = panel_.transform.FindChild(SpriteName);
        if (null != fade)
        {
            MemSprite = fade.GetComponent<UISprite>();
            if (null == MemSprite)
            {
                MemSprite = fade.gameObject.AddComponent<UISprite>();
            }
        }
        Apply();
    }

    protected void Apply()
    {
        if (null == MemSprite)
            return;
        MemSprite.alpha = MemAlpa;
        MemSprite.gameObject.SetActive(0f < MemAlpa);
    }

    protected void Start(eFadeID state_, float speed_, Color color_)
    {
        MemState = state_;
        MemSpeed = speed_;
        if (null != MemSprite)
        {
            MemSprite.color = new Color(color_.r, color_.g, color_.b, MemAlpa);
        }
        Apply();
    }

    public void FadeOutStart(float Speed_)
    {
        Start(eFadeID.FI_FadeOut, Speed_, Color.black);
    }

    public void FadeInStart(float Speed_)
    {
        Start(eFadeID.FI_FadeIn, Speed_, Color.black);
    }

    public void FadeOutStart_W(float Speed_)
    {
        Start(eFadeID.FI_FadeOut, Speed_, Color.white);
    }

    public void FadeInStart_W(float Speed_)
    {
        Start(eFadeID.FI_FadeIn, Speed_, Color.white);
    }

    public void SetFadeState(eFadeID State_)
    {
        MemState = State_;
    }

    public eFadeID GetFadeState()
    {
        return MemState;
    }

    public void Update()
    {
        if (eFadeID.FI_FadeOut == MemState)
        {
            MemAlpa = Mathf.Min(1f, MemAlpa + MemSpeed);
            if (1f <= MemAlpa || 0f >= MemSpeed)
            {
                MemAlpa = 1f;
                MemState = eFadeID.FI_FadeOutComplate;
            }
            Apply();
        }
        else if (eFadeID.FI_FadeIn == MemState)
        {
            MemAlpa = Mathf.Max(0f, MemAlpa - MemSpeed);
            if (0f >= MemAlpa || 0f >= MemSpeed)
            {
                MemAlpa = 0f;
                MemState = eFadeID.FI_FadeInComplate;
            }
            Apply();
        }
    }
}

/// <summary>
/// The cut-change transition: the same fade run on its own cover sprite.
/// </summary>
public class CCutChange : CFadeInOut
{
    protected override string SpriteName { get { return "Camera/Anchor-SingletonCenter/CutChange"; } }
}
