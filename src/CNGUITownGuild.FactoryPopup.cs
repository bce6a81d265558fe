/*
 * Shows the completion popup for a crafted item or a swapped skill book. SetPk must be called
 * before Open with the item's PK. Open looks the item up in the inventory, fills the icon and
 * name, and picks the completion message by item type; Close then resets the PK to 0. Both the OK
 * and close buttons just close the window through the window manager.
 */
using UnityEngine;
using Common;

public class CNGUITownGuildFactoryPopup : INGUIWin
{
	GameObject MemCloseBtn;
	UILabel MemNameText;
	UILabel MemCompletText;
	UILabel MemItemNameText;
	UITexture MemItemIcon;
	GameObject MemOkBtn;
	UILabel MemBtnText;

	/// <summary>
	/// A value of 0 means no item; Open skips the lookup when it is 0.
	/// </summary>
	long MemPk;	// 선택한 제작할 아이템 PK


	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}

	public override void Init()
	{
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
		MemNameText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
		MemCompletText = MemWin.transform.FindChild("Body/Skill_Info/Label_Complet").GetComponent<UILabel>();
		MemItemNameText = MemWin.transform.FindChild("Body/Skill_Info/Label_Info").GetComponent<UILabel>();
		MemItemIcon = MemWin.transform.FindChild("Body/Icon_Item").GetComponent<UITexture>();
		MemOkBtn = MemWin.transform.FindChild("Body/Btn_OK").gameObject;
		MemBtnText = MemWin.transform.FindChild("Body/Btn_OK/Label").GetComponent<UILabel>();



		UIEventListener.Get(MemOkBtn).onClick = CloseDelegate;
		UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;


		base.Init();
	}

	public override void Open ()
	{
		// With PK 0, the icon and labels keep whatever they showed the last time the popup was
		// open.
		if(0 != MemPk)			// 임시 필터링
		{
			CItem item = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(MemPk);
			
			if(item == null)
			{
				CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipItemData(MemPk);
			}

			// If the item is not found, the icon and name stay unchanged and only a log line is
			// written.
			if(item != null)
			{
				MemItemIcon.sellectTextureNum = item.BaseItem.IconNumber;

				MemItemNameText.text = "[FFCE81]"+item.BaseItem.Name[(int)CStringManager.MemStringType] + CSingleton<CStringManager>.GetInst.GetString(144);
			}
			else
			{
				Debug.Log("mempk 로 아이템 못찾음 !!!!!!");
			}

			// Skill books get one completion string. Every other type, including a missing item,
			// gets the other string.
			if(item != null && item.BaseItem.Type == eItemType.eSkillBook)
			{
				MemCompletText.text = CSingleton<CStringManager>.GetInst.GetString(2558);	// 스킬북 교체가 완료되었습니다.
				MemCompletText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2558);
			}
			else
			{
				MemCompletText.text = CSingleton<CStringManager>.GetInst.GetString(2557);	// 제작이 완료되었습니다.
				MemCompletText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2557);
			}

		}

		base.Open ();
	}

	/// <summary>
	/// Clearing the PK means a reopen without a new SetPk call skips the item lookup.
	/// </summary>
	public override void Close ()
	{
		MemPk = 0;
		base.Close ();
	}

	public override void LanguageSetting()
	{
		MemNameText.text = CSingleton<CStringManager>.GetInst.GetString (2556);		// 용병공방
		MemNameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (2556);
		
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString (836);			// 확인
		MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (836);

		base.LanguageSetting();
	}

	public override void Update ()
	{
	}

	public void SetPk(long pk_)
	{
		MemPk = pk_;
	}

	void CloseDelegate(GameObject obj_,object data_)
	{
		INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildFactoryPopup");
	}
}
