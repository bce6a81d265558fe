using UnityEngine;

/// <summary>
/// Guild battle ready window, opened by the guild battle info answer (and again after the defence
/// formation is saved): today's battle time, the members who joined, whether the player's own
/// defence is in (battle info non-zero), and the ways on: the defence formation, the battle map
/// (occupy info), the guild's rank and the reward list.
/// </summary>
public class CNGUIGuildBattleReadyUI : INGUIWin
{
	private UILabel MemTimeTxt;
	private UILabel MemMemberTxt;
	private GameObject MemJoinMark;

	public override bool BeforeLoading()
	{
		return true;
	}

	public override void Init()
	{
		MemTimeTxt = MemWin.transform.FindChild("Body/Time/Value_Text").GetComponent<UILabel>();
		MemMemberTxt = MemWin.transform.FindChild("Body/Member/Value_Text").GetComponent<UILabel>();
		MemJoinMark = MemWin.transform.FindChild("Body/Member/Join_Mark").gameObject;

		// ButtonDelegate switches on these parameter strings.
		string[] buttons = { "TopBar/Btn_Close", "Body/Btn/Btn_Formation", "Body/Btn/Btn_Enter", "Body/Btn/Btn_Ranking", "Body/Btn/Btn_Reward" };
		string[] names = { "Close", "Formation", "Enter", "Rank", "Reward" };
		for (int i = 0; i < buttons.Length; ++i)
		{
			GameObject btn = MemWin.transform.FindChild(buttons[i]).gameObject;
			UIEventListener.Get(btn).onClick = ButtonDelegate;
			UIEventListener.Get(btn).parameter = names[i];
		}
		base.Init();
	}

	public override void Open()
	{
		CGuildBattleManager battle = CSingleton<CGuildBattleManager>.GetInst;
		MemTimeTxt.text = battle.MemBattleTime.BattleTime.ToString("HH:mm") + " ~ " + battle.MemBattleTime.BattleEndTime.ToString("HH:mm");
		MemMemberTxt.text = battle.MemJoinMember.ToString() + "/" + CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count.ToString();
		MemJoinMark.SetActive(0 != battle.MemGuildBattleInfo);
		base.Open();
	}

	/// <summary>
	/// The info answer hands no value; the window reads the guild battle manager.
	/// </summary>
	public override void Open(object value_)
	{
		Open();
	}

	private void ButtonDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		switch ((string)data_)
		{
			case "Close":
				INGUIWinMgr.GetInst.ClouseWindow("CNGUIGuildBattleReadyUI");
				break;
			case "Formation":
				INGUIWinMgr.GetInst.OpenWindow("CGUIGuildBattleFormationDefence");
				break;
			case "Enter":
				// The battle map opens with the occupy info answer.
				CSingleton<ServerManager>.GetInst.SendGuildBattleOccupyInfo();
				break;
			case "Rank":
				CSingleton<ServerManager>.GetInst.SendGuildBattleRank();
				break;
			case "Reward":
				INGUIWinMgr.GetInst.OpenWindow("CGUIGuildBattleBattleRewardPopupUI");
				break;
		}
	}
}
