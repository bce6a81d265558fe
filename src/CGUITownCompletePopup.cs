/*
 * Shows the popup for a completed guild building. Open(object) takes a building type as an int,
 * reads that guild building's current level from CGuildManager, and loads the icon image for that
 * level from the parsed building data. It then calls Open(), which plays a UI sound, opens the
 * base window and switches the effect back on. Clicking the back panel closes the popup through
 * the window manager.
 */
using UnityEngine;
//NGUI 길드건설 확정시 나오는 연출
public class CGUITownCompletePopup : INGUIWin
{
	//화면 비활성~
	GameObject MemBackPanel;

	//건설된 요새아이콘
	UITexture MemTownIcon;
	eBuildingType MemSelectIcon;

	GameObject MemEffectSet;
	public CGUITownCompletePopup()
	{
	}
	public override bool BeforeLoading()
	{
		return true;
	}
	public override void Init()
	{
		
		//comon_none
		MemBackPanel = MemWin.transform.FindChild("Back").gameObject;
		// The whole back panel is the close target, so a click anywhere on it dismisses the popup.
		UIEventListener.Get(MemBackPanel).onClick = CloseButton;

		//Icon
		MemTownIcon = MemWin.transform.FindChild("IconSet/TownIcon/Icon").GetComponent<UITexture>();

		//effect
		MemEffectSet = MemWin.transform.FindChild("IconSet/sfx-ui@complete_town").gameObject;
		base.Init();
	}
	//화면 누르면 비활성
	void CloseButton(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		INGUIWinMgr.GetInst.ClouseWindow("CGUITownCompletePopup");
	}
	public override void Destroy()
	{
		base.Destroy();
	}
	public override void Open()
	{
		// The effect is switched off here and on again after base.Open, so each opening re-enables
		// it and its OnEnable logic runs again.
		MemEffectSet.SetActive(false);
		SelectIcon();	// 어떤 아이콘인지 구조체에서 뽑아오는부분
		FModManager.GetInstance.PlaySoundUI(6036);

		base.Open();

		//이펙트 활성
		MemEffectSet.SetActive(true);
	}
	public override void Open(object value_)
	{
		eBuildingType BuildType= (eBuildingType) ((int)value_);
		int BuildLevel=0;
		switch (BuildType)
		{
		case eBuildingType.Castle:
				BuildLevel=CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel;
				break;
		case eBuildingType.Market:
				BuildLevel=CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel;
				break;
		case eBuildingType.Temple:
				BuildLevel=CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel;
				break;
		case eBuildingType.Lab:
				BuildLevel=CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel;
				break;
		case eBuildingType.Remains:
				BuildLevel=1;
				break;
		}
		// Image names are indexed from zero while levels start at 1: level 2 reads ImgName[1], and
		// Remains always reads ImgName[0].
		MemTownIcon.mainTexture=CLoadAssetTexture.GetInstance.Load(CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[(int)BuildType].ImgName[BuildLevel-1]);
		Open();
	}

	void SelectIcon()
	{
	}
	public override void Update()
	{
	}
	public override void HideWindow(bool State_)
	{
		base.HideWindow(State_);
	}

}

/// <summary>
/// Plain holder of references to UI objects and labels, with no behavior of its own.
/// </summary>
public class CGuildBuildingSet
{
	public GameObject Set;
	public GameObject Touch;
	public UITexture Icon;
	public GameObject Effect;
	public GameObject NameTouch;

	public UILabel LevelTxt;
	public UILabel NameTxt;

}
