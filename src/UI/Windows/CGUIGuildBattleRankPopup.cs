using UnityEngine;

/// <summary>
/// The guild's guild battle rank, opened by the rank answer (the guild battle manager's MemRank;
/// 0, no rank yet, shows "-").
/// </summary>
public class CGUIGuildBattleRankPopup : INGUIWin
{
	private UILabel MemGuildName;
	private UILabel MemRank;

	public override bool BeforeLoading()
	{
		return true;
	}

	public override void Init()
	{
		MemGuildName = MemWin.transform.FindChild("Body/Name_Text").GetComponent<UILabel>();
		MemRank = MemWin.transform.FindChild("Body/Rank_Text").GetComponent<UILabel>();
		UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Close").gameObject).onClick = CloseBtn;
		base.Init();
	}

	public override void Open()
	{
		int rank = CSingleton<CGuildBattleManager>.GetInst.MemRank;
		MemGuildName.text = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemName;
		MemRank.text = 0 < rank ? rank.ToString() : "-";
		base.Open();
	}

	public override void Open(object value_)
	{
		Open();
	}

	private void CloseBtn(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleRankPopup");
	}
}
