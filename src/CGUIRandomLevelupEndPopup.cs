/*
 * Shows a soldier's result popup after a random level-up, with the new level, the number of levels
 * gained, the rank stars and a 3D model playing a victory animation. BeforeSetting must run before
 * the level change is applied, because it stores the soldier key and the level at that moment.
 * BeforeLoading then loads the character asset and creates the lobby model, and Open fills the
 * labels and shows the model. Close destroys the model, clears per-showing state and makes the
 * main inventory window re-read the soldier.
 */
using UnityEngine;

public class CGUIRandomLevelupEndPopup : INGUIWin
{
	private GameObject MemCharPos;			// 캐릭터가 나올 위치.
	private GameObject MemBg;
	private UIProgressBar MemStarBg;
	private UISprite MemStar;
	private UIImagesIcon MemTypeIcon;
	private UILabel MemText;

	private UILabel[] MemSoldierName = new UILabel[2];
	private UILabel[] MemEffectText = new UILabel[2];

	private GameObject MemModel;

	public int MemOldLevel;
	private long Mempk_;

	private CSoldierDataBase MemSoldierData;

	public CGUIRandomLevelupEndPopup()
		:base()
	{
	}

	public override bool BeforeLoading()
	{
		// With no soldier key set, loading is reported as finished without fetching any data or
		// model.
		if( 0 == Mempk_ )	return true;

		if( null == MemSoldierData ) MemSoldierData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(Mempk_);

		// Returns false until the asset load reports 1.0f. On the first complete call the model is
		// created but false is still returned, so the next call hides the model and returns true.
		// Completion therefore needs at least two calls.
		if( 1.0f == CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load( MemSoldierData.MemMercenaryBase.MemEName, "Charactor", MemSoldierData.MemMercenaryBase.MemVariation, true ))
		{
			if( null == MemModel )
				MemModel = CCharMngr.Get.LobbyCharCreate( MemSoldierData.MemMercenaryBase.MemCode, 0 );
			else
			{
				MemModel.SetActive(false);
				return true;
			}
		}
		return false;
	}
	
	public override void Init()
	{
		MemCharPos = MemWin.transform.FindChild("obj/CharPos").gameObject;
		MemSoldierName[0] = MemWin.transform.FindChild("obj/Soldier_Name").GetComponent<UILabel>();
		MemSoldierName[1] = MemWin.transform.FindChild("obj/Soldier_Name/Shadow_Text").GetComponent<UILabel>();
		MemTypeIcon = MemWin.transform.FindChild("obj/Soldier_Type/Mark").GetComponent<UIImagesIcon>();
		MemStarBg = MemWin.transform.FindChild("obj/Star").GetComponent<UIProgressBar>();
		MemStar = MemWin.transform.FindChild("obj/Star/StarBG/Star6").GetComponent<UISprite>();
		MemText = MemWin.transform.FindChild("obj/Text").GetComponent<UILabel>();
		MemBg = MemWin.transform.FindChild("GameObject/bg").gameObject;

		MemEffectText[0] = MemWin.transform.FindChild("jfx-ui@level_up_name/level/text/name_text").GetComponent<UILabel>();
		MemEffectText[1] = MemWin.transform.FindChild("jfx-ui@level_up_name/level/text/name_shadow_text").GetComponent<UILabel>();

		UIEventListener.Get(MemBg).onClick = CloseDelegate;

		base.Init();
	}

	public override void Open()
	{
		MemTypeIcon.sellectIconNum = (int)MemSoldierData.MemMercenaryBase.MemType;
		MemSoldierName[0].text = "Lv." + MemSoldierData.MemLevel + " " + MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
		MemSoldierName[1].text = "Lv." + MemSoldierData.MemLevel + " " + MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
		// Gain is the current level minus the level saved by BeforeSetting; for example, old level
		// 10 and new level 13 show "+ 3".
		MemEffectText[0].text = "+ " + (MemSoldierData.MemLevel - MemOldLevel);
		MemEffectText[1].text = "+ " + (MemSoldierData.MemLevel - MemOldLevel);
		// Both star values are normalised over six stars; for example, max rank 5 gives 0.833 and
		// rank 3 fills 0.5.
		MemStarBg.value = MemSoldierData.MemMercenaryBase.MemMaxRank / (float)6;
		MemStar.fillAmount = MemSoldierData.MemMercenaryBase.MemRank / (float)6;

		// 모델 관련 세팅.
		MemModel.transform.position = MemCharPos.transform.position;
		// Rotate and the scale multiply below build on the model's current transform. They are
		// applied once per showing because Close destroys the model and BeforeLoading creates a
		// fresh one.
		MemModel.transform.Rotate(new Vector3(0.0f, MemSoldierData.MemMercenaryBase.MemRotY, 0.0f));
		MemModel.transform.localScale = MemModel.transform.localScale * MemSoldierData.MemMercenaryBase.MemCollectionScale * CSingleton<CFrameManager>.GetInst.MemCharRate;

		base.Open();
		// The model is activated only after base.Open, since BeforeLoading left it hidden.
		MemModel.SetActive(true);

		MemModel.GetComponent<LobbyChr>().SetAnimationState( AniState.Victory );
		MemModel.GetComponent<LobbyChr>().MemAnimator.Play("Victory", 0, 0.0f );
	}

	private void CloseDelegate(GameObject obj_, object data_)
	{
		// 닫기 버튼입니다.
		INGUIWinMgr.GetInst.ClouseWindow("CGUIRandomLevelupEndPopup");
	}

	public override void Close()
	{
		// 모델 관련 제거.
		Object.DestroyImmediate( MemModel );
		// Clearing the reference makes the next BeforeLoading create a new model instead of
		// reusing a destroyed one.
		MemModel = null;

		MemSoldierData = null;
		// Mempk_ is kept, so the inventory refresh below can still look the soldier up by key.
		MemOldLevel = 0;

		// 강화창 데이터 변경 시켜주기..
		(INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin).SoldierDataListAdd();
        (INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin).ModelData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData( Mempk_ );								
		(INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin).CharInfoUpDate();
		(INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin).SetDataUpdate();
		base.Close();
	}

	public override void LanguageSetting()
	{
		MemText.text = CSingleton<CStringManager>.GetInst.GetString( (int)ECommonString.eRANDOM_LEVEL_UP_RESULT_WINDOW_BUTTON_LABEL );
		MemText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize( (int)ECommonString.eRANDOM_LEVEL_UP_RESULT_WINDOW_BUTTON_LABEL );

		base.LanguageSetting();
	}

	public void BeforeSetting( long pk_)
	{
		Mempk_ = pk_;
		// Reads the level now, before the level-up, so Open can show the difference.
		MemOldLevel = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData( pk_ ).MemLevel;
	}

	public override void Update()
	{
	}
	
	/// <summary>
	/// Drops every cached widget reference found in Init; Init must run again before Open is used.
	/// </summary>
	public override void Destroy()
	{
		MemCharPos = null;
		MemSoldierName[0] = null;
		MemSoldierName[1] = null;
		MemTypeIcon = null;
		MemStarBg = null;
		MemStar = null;
		MemText = null;
		MemBg = null;
		MemEffectText[0] = null;
		MemEffectText[1] = null;

		base.Destroy();
	}

}
