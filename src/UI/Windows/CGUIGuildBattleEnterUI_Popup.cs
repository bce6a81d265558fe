using System.Collections.Generic;
using UnityEngine;
using ServerNet.Protocol.Tcp;

/// <summary>
/// A guild battle spot's defence, opened by the occupy detail answer with its SGuildBattleDefence:
/// the holder and the defenders (level and HP left), which become the guild battle manager's
/// MemDefenceInfo, the enemy the battle fights. On a spot of the other guild the battle button
/// occupies it at once when no defender is left (occupy type 1), else opens the attack formation;
/// while the wait after the last occupy runs it only shows the time left.
/// </summary>
public class CGUIGuildBattleEnterUI_Popup : INGUIWin
{
	/// <summary>Occupy request type of a spot taken without a battle (3 and 4 are a battle won and lost).</summary>
	public const int OccupyEmpty = 1;

	private UILabel MemName;
	private UITexture[] MemSoldier = new UITexture[Common.Define.MAX_FORMATION];
	private UILabel[] MemSoldierLevel = new UILabel[Common.Define.MAX_FORMATION];
	private UILabel[] MemSoldierHp = new UILabel[Common.Define.MAX_FORMATION];
	private GameObject MemBattleBtn;

	public override bool BeforeLoading()
	{
		return true;
	}

	public override void Init()
	{
		MemName = MemWin.transform.FindChild("Body/Name/Name_Text").GetComponent<UILabel>();
		for (int i = 0; i < MemSoldier.Length; ++i)
		{
			MemSoldier[i] = MemWin.transform.FindChild("Body/Char_Icon" + i).GetComponent<UITexture>();
			MemSoldierLevel[i] = MemSoldier[i].transform.FindChild("Level_Text").GetComponent<UILabel>();
			MemSoldierHp[i] = MemSoldier[i].transform.FindChild("Hp_Text").GetComponent<UILabel>();
		}
		MemBattleBtn = MemWin.transform.FindChild("Body/Btn_Battle").gameObject;
		UIEventListener.Get(MemBattleBtn).onClick = BattleBtn;
		UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Close").gameObject).onClick = CloseBtn;
		base.Init();
	}

	public override void Open(object value_)
	{
		SGuildBattleDefence defence = value_ as SGuildBattleDefence ?? new SGuildBattleDefence();
		CGuildBattleManager.CDefenceInfo info = new CGuildBattleManager.CDefenceInfo { board_type = defence.board_type, board_Level = defence.board_Level };

		// The defenders' items give their stats and engraved skills as the arena's defenders get them.
		CServerMatchSoldierData[] lineup = new CServerMatchSoldierData[Common.Define.MAX_FORMATION];
		for (int i = 0; i < lineup.Length; ++i)
		{
			lineup[i] = new CServerMatchSoldierData();
		}
		CSingleton<CArenaDataManager>.GetInst.MatchSoldierSetting(defence.Soldier, lineup);

		for (int i = 0; i < MemSoldier.Length; ++i)
		{
			MemSoldier[i].sellectTextureNum = 1;
			MemSoldierLevel[i].text = string.Empty;
			MemSoldierHp[i].text = string.Empty;
		}
		for (int i = 0; i < defence.Soldier.Count; ++i)
		{
			Defence_SoldierData data = defence.Soldier[i];
			if (data.Place < 0 || data.Place >= lineup.Length)
			{
				continue;
			}
			CGuildBattleSoldierInfo soldier = new CGuildBattleSoldierInfo { PK = data.PK, Code = data.Code, Pos = data.Place, Level = data.Level };
			if (i < defence.Hp.Count)
			{
				soldier.Hp = defence.Hp[i];
			}
			lineup[data.Place].ItemPasSkillCode.CopyTo(soldier.ItemPasSkillCode, 0);
			soldier.ItemState = lineup[data.Place].ItemState;
			info.Soldier.Add(soldier);

			MercenaryBase mercenary = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(data.Code);
			if (mercenary != null)
			{
				MemSoldier[data.Place].sellectTextureNum = mercenary.MemTexture;
			}
			MemSoldierLevel[data.Place].text = CSingleton<CStringManager>.GetInst.GetString(1632) + data.Level.ToString();
			MemSoldierHp[data.Place].text = ((int)soldier.Hp).ToString() + "%";
		}
		CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo = info;

		MemName.text = string.IsNullOrEmpty(defence.User_Name) ? string.Empty : "Lv." + defence.User_Level.ToString() + " " + defence.User_Name;
		MemBattleBtn.SetActive(!CNGUIGuildBattleEnterUI.IsAllySpot(CSingleton<CGuildBattleManager>.GetInst.MemMapIdx));
		Open();
	}

	private void BattleBtn(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		CGuildBattleManager battle = CSingleton<CGuildBattleManager>.GetInst;
		if (0f < battle.MemDelayTime)
		{
			int sec = Mathf.CeilToInt(battle.MemDelayTime);
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1446),
				string.Format("{0:00}:{1:00}", sec / 60, sec % 60), CSingleton<CStringManager>.GetInst.GetString(1448));
			return;
		}

		if (0 == battle.MemDefenceInfo.Soldier.Count)
		{
			// The occupy answer closes this popup.
			CSingleton<ServerManager>.GetInst.SendGuildBattleOccupy(battle.MemMapIdx, OccupyEmpty, null);
		}
		else
		{
			INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleEnterUI_Popup");
			INGUIWinMgr.GetInst.OpenWindow("CGUIGuildBattleFormationAttack");
		}
	}

	private void CloseBtn(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleEnterUI_Popup");
	}
}
