/*
 * Builds a static reward popup. Init caches the title label and routes both the X button and the
 * bottom button to CloseBtn. LanguageSetting fills the title, three reward rows and the button
 * label from the string table. CloseBtn plays a UI sound and asks the window manager to close this
 * window by its class name; the other lifecycle overrides only defer to the base class.
 */
using UnityEngine;
using Common;

public class CGUIGuildBattleBattleRewardPopupUI : INGUIWin
{
	UILabel MemTitle;
	GameObject MemXBtn;

	public override bool BeforeLoading()
	{
		return true;
	}

	public override void Init()
	{
		// LanguageSetting writes to MemTitle, so it relies on this lookup having run first.
		MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
		MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
		//버튼 이벤트 델리게이트
		UIEventListener.Get(MemXBtn).onClick = this.CloseBtn;

		// The bottom button is a second close path that shares the X button's handler.
		GameObject Xbtn = MemWin.transform.FindChild("Body/Button").gameObject;
		UIEventListener.Get(Xbtn).onClick = this.CloseBtn;
		base.Init();
	}

	public override void Open()
	{
		base.Open();
	}

	public override void Update()
	{
	}

	public override void HideWindow(bool State_)
	{
		base.HideWindow(State_);
	}

	public override void Close()
	{
		base.Close();
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	void CloseBtn(GameObject ptr_, object obj_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		// The window is identified by this string, which matches the class name.
		INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleBattleRewardPopupUI");
	}

	public override void LanguageSetting()
	{
		MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(2241);
		MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2241);

		// The five arrays are parallel and index i selects row "Body/Grid/{i}_Reward". For
		// example, i = 1 uses title 2243, info 2246, reward 2602, icon label 2249 and texture
		// entry 2631. The loop bound of 3 matches each array's length.
		int[] Titlestr = { 2242, 2243, 2244 };
		int[] Infostr = { 2245, 2246, 2247 };
		int[] rewardstr = { 2601, 2602, 2603 };
		int[] rewardiconstr = { 2248, 2249, 2250 };
		int[] rewardspritIdstr = { 2630, 2631, 2632 };
		for (int i = 0; i < 3; ++i)
		{
			UILabel MemNameLabel = MemWin.transform.FindChild("Body/Grid/" + i + "_Reward/Label_Name").GetComponent<UILabel>();
			MemNameLabel.text = CSingleton<CStringManager>.GetInst.GetString(Titlestr[i]);
			MemNameLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(Titlestr[i]);

			UILabel MemInfoLabel = MemWin.transform.FindChild("Body/Grid/" + i + "_Reward/Label_Info").GetComponent<UILabel>();
			MemInfoLabel.text = CSingleton<CStringManager>.GetInst.GetString(Infostr[i]);
			MemInfoLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(Infostr[i]);

			UILabel MemRewardLabel = MemWin.transform.FindChild("Body/Grid/" + i + "_Reward/Reward/Label").GetComponent<UILabel>();
			MemRewardLabel.text = CSingleton<CStringManager>.GetInst.GetString(rewardstr[i]);
			MemRewardLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(rewardstr[i]);

			UILabel MemRewardiconLabel = MemWin.transform.FindChild("Body/Grid/" + i + "_Reward/Texture_Icon/Label").GetComponent<UILabel>();
			MemRewardiconLabel.text = CSingleton<CStringManager>.GetInst.GetString(rewardiconstr[i]);
			MemRewardiconLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(rewardiconstr[i]);

			UITexture MemIconSprite = MemWin.transform.FindChild("Body/Grid/" + i + "_Reward/Texture_Icon").GetComponent<UITexture>();
			// The string-table entry is parsed as an integer texture number, so a non-numeric
			// entry makes int.Parse throw a FormatException.
			MemIconSprite.sellectTextureNum = int.Parse(CSingleton<CStringManager>.GetInst.GetString(rewardspritIdstr[i]));
		}

		UILabel MemBtnLabel = MemWin.transform.FindChild("Body/Button/Label").GetComponent<UILabel>();
		MemBtnLabel.text = CSingleton<CStringManager>.GetInst.GetString(2251);
		MemBtnLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2251);
	}
}
