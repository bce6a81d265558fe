/*
 * Drives a lobby character model. Init finds the model's Dummy child and its ID and shadow bones,
 * SetAnimationState feeds the animator's integer "State", and Update keeps an attached shadow
 * object following the shadow bone each frame. Init must run before SetShadowObj, which parents
 * the shadow under the dummy found there. Most animation-event receivers here have empty bodies.
 */
using UnityEngine;

public class LobbyChr : MonoBehaviour
{
	public uint MemSerID;                     //! 유저 ID


    public bool MemEvasion;
	public Animator MemAnimator;				//! ani 처리
	private AniState MemState;					//! ani 상태 정의
	private float MemAniStartTime;				//!
	private GameObject MemObj;					//! 형태 처리

	
	
	public Transform MemID;
	private Transform MemDummyShadow;
	public GameObject MemShadow;

    private GameObject MemCharDummy;

    private void Start()
    {

    }

	public void Init(Animator ani, GameObject obj_)
	{
		MemAnimator = ani;
		MemObj = obj_;

        for (int i = 0; i < MemObj.transform.childCount; i++)
        {
            // Uses the first child whose name before the first underscore is "Dummy", then stops
            // searching.
            string[] DummyName = MemObj.transform.GetChild(i).name.Split('_');
            if ("Dummy" == DummyName[0])
            {
                MemCharDummy = MemObj.transform.GetChild(i).gameObject;

                MemID = MemObj.transform.GetChild(i).transform.FindChild("Dummy_ID").transform;
                MemDummyShadow = MemObj.transform.GetChild(i).transform.FindChild("Bip01/Dummy_SHADOW").transform;

                break;                
            }
        }
	}

    /// <summary>
    /// Unlike Init, this does not look up the dummy or its bones.
    /// </summary>
    public void Init_Totem(Animator ani, GameObject obj_)
    {
        MemAnimator = ani;
        MemObj = obj_;
    }


	public void SetShadowObj(GameObject obj_)
	{
		MemShadow = obj_;
		
		MemShadow.transform.rotation = Quaternion.identity;
		// The shadow is parented to the dummy, centred on it and scaled to 0.13.
		MemShadow.transform.parent = MemCharDummy.transform;
		MemShadow.transform.localPosition = Vector3.zero;
		MemShadow.transform.localScale = new Vector3(0.13f, 0.13f, 0.13f);
	}

	public void Sound(string value_)
	{
		// value_ is "id,volume" with volume in percent. Example: "12,50" plays sound 12 at 0.5.
		string[] data = value_.Split(',');
		FModManager.GetInstance.PlaySoundEffect(uint.Parse(data[0]), float.Parse(data[1]) * 0.01f);
	}

	public AniState GetState()
	{
		return MemState;
	}


	public void SetAnimationState(AniState state)
	{
		MemState = state;
		if (null != MemAnimator) 
		{
            // When the animator's State is already 7 and Damage is requested, the Damage clip
            // restarts from time 0 instead of the integer being set.
            if (7 == MemAnimator.GetInteger("State") && AniState.Damage == state)
            {
                MemAnimator.Play("Damage", 0, 0f);

            }
            else
            {
                MemAnimator.SetInteger("State", (int)state);
            }
			MemAniStartTime = 0.0f;
		}
	}

    /// <summary>
    /// 유닛의 업데이트 (그림자만..)
    /// </summary>
	void Update()
	{
		if(null != MemShadow)
		{
			NamePosUpdate();
		}

        if (null != MemShadow)
        {
            // x and y are taken from the bone's local position, and z is forced to 0.
            MemShadow.transform.localPosition = new Vector3(MemDummyShadow.transform.localPosition.x, MemDummyShadow.transform.localPosition.y, 0);
        }
	}

    /// <summary>
    /// 그림자의 업데이트
    /// </summary>
	void NamePosUpdate()
	{
		// Follows the bone's world x while keeping the shadow's own y, with z set to 0.
		MemShadow.transform.position = 
			new Vector3(MemDummyShadow.position.x, 
			            MemShadow.transform.position.y, 
			            0);
	}

	/// <summary>
	/// 애니메이션 이벤트 호출
	/// </summary>
	public AniState GetAniState()
	{
		return MemState;
	}
	public void Effect(int effect_)
	{
	
	}
	
	public void Hit(int hit_)
	{
		
	}	
	
	public void Missile(int MISSILE_)
	{
		
	}
	
	public void Attack()
	{
		
	}
	
	public void FarAttack()
	{
		
	}
	
	public void NearAttack()
	{
		
	}
	
	public void CounterAttack()
	{
		
	}
	
	public void CounterCritical()
	{
		
	}
	
	public void Skill()
	{
		
	}
	
	public void NearSkill()
	{
		
	}
	
	public void FarSkill()
	{
		
	}
	
	public void RangeSkill()
	{
		
	}
	
	public void Critical()
	{
		
	}
	
	public void SkillCoolDown()
	{
		
	}
	
	public void GameSpeed()
	{
		
	}
	
	public void Dash(int frm_)
	{
		
	}
	
	public void TargetEffect(int efcID_)
	{
		
	}
}
