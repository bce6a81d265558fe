using System.Reflection;
using ServerNet.MsSql;
using ServerNet.Protocol.Tcp;

/// <summary>
/// Global skills: the skill points left, the four equipped trait skills (normal tab slots 0-1,
/// destiny tab slots 2-3), and the levels of the passive tree and states of the trait skills,
/// kept on the loaded skill tables (CGlobalSkillTree.level, CGlobalSkillData.State) as the
/// server's global skill row gives them: passive node N in field codenumN, trait skill N in
/// codenumN (0 locked, 1 achievement done, 2 unlocked).
/// </summary>
public class CGlobalSkillManager : CSingleton<CGlobalSkillManager>
{
	public int MemSkillPoint;
	public uint[] MemSelectGlobalSkill = new uint[4];

	/// <summary>Trait skill state once bought.</summary>
	private const int STATE_UNLOCKED = 2;

	public void SetData(CTblGlobalSkill data_, int point_)
	{
		MemSkillPoint = point_;
		if (data_ == null)
		{
			return;
		}

		MemSelectGlobalSkill[0] = (uint)data_.normal_pressskill1;
		MemSelectGlobalSkill[1] = (uint)data_.normal_pressskill2;
		MemSelectGlobalSkill[2] = (uint)data_.destiny_pressskill1;
		MemSelectGlobalSkill[3] = (uint)data_.destiny_pressskill2;

		foreach (CGlobalSkillTree tree in CSingleton<COtherXMLParser>.GetInst.MemGlobalSkillTreeData)
		{
			tree.level = ReadCodeNum(data_, tree.ID);
		}
		foreach (CGlobalSkillData skill in CSingleton<COtherXMLParser>.GetInst.MemGlobalSkillData)
		{
			skill.State = ReadCodeNum(data_, skill.ID);
		}
	}

	private static int ReadCodeNum(CTblGlobalSkill data_, uint id_)
	{
		FieldInfo field = typeof(CTblGlobalSkill).GetField("codenum" + id_);
		return field == null ? 0 : (sbyte)field.GetValue(data_);
	}

	/// <summary>Each answer carries the player's whole global skill row and the points left.</summary>
	public void LevelupGlobalPassiveSkill(C2G_GLOBALSKILL_INVEST_ACK ack_)
	{
		SetData(ack_.GlobalSkill, ack_.GlobalSkillPoint);
		UpdateWindow();
	}

	/// <summary>The equipped set was saved: the window closes.</summary>
	public void ChangeGlobalSelectSkill(C2G_GLOBALSKILL_CHOISE_ACK ack_)
	{
		SetData(ack_.GlobalSkill, ack_.GlobalSkillPoint);
		INGUIWinMgr.GetInst.ClouseWindow("CNGUIGlobalSkillWin");
	}

	public void UnLockGlobalSkill(C2G_GLOBALSKILL_UNLOCKED_ACK ack_)
	{
		SetData(ack_.GlobalSkill, ack_.GlobalSkillPoint);
		CSingleton<CPlayerManager>.GetInst.PlayerGold = ack_.ChangeGold;
		UpdateWindow();
	}

	public void ClearGlobalSkill(C2G_GLOBALSKILL_RESET_ACK ack_)
	{
		SetData(ack_.GlobalSkill, ack_.GlobalSkillPoint);
		UpdateWindow();
	}

	/// <summary>Equips the trait skill in the first free slot of the tab's pair.</summary>
	public void SelectSkill(uint id_, int tab_)
	{
		int first = tab_ == 0 ? 0 : 2;
		if (MemSelectGlobalSkill[first] == id_ || MemSelectGlobalSkill[first + 1] == id_)
		{
			return;
		}
		if (MemSelectGlobalSkill[first] == 0)
		{
			MemSelectGlobalSkill[first] = id_;
		}
		else if (MemSelectGlobalSkill[first + 1] == 0)
		{
			MemSelectGlobalSkill[first + 1] = id_;
		}
		UpdateWindow();
	}

	public void DiseleteSkill(uint id_, int tab_)
	{
		int first = tab_ == 0 ? 0 : 2;
		for (int i = first; i < first + 2; i++)
		{
			if (MemSelectGlobalSkill[i] == id_)
			{
				MemSelectGlobalSkill[i] = 0;
			}
		}
		UpdateWindow();
	}

	public void UnLockSkill(uint id_)
	{
		CSingleton<ServerManager>.GetInst.UnLockGlobalSkill(id_);
	}

	/// <summary>
	/// Every equip slot must be filled ("select all global skills"); a tab may leave slots empty
	/// only while the player owns fewer unlocked trait skills than its two slots.
	/// </summary>
	public bool CheckSelectSkill()
	{
		int unlocked = 0;
		foreach (CGlobalSkillData skill in CSingleton<COtherXMLParser>.GetInst.MemGlobalSkillData)
		{
			if (skill.State == STATE_UNLOCKED)
			{
				unlocked++;
			}
		}
		int need = unlocked < 2 ? unlocked : 2;
		for (int first = 0; first < 4; first += 2)
		{
			int selected = (MemSelectGlobalSkill[first] != 0 ? 1 : 0) + (MemSelectGlobalSkill[first + 1] != 0 ? 1 : 0);
			if (selected < need)
			{
				return false;
			}
		}
		return true;
	}

	private static void UpdateWindow()
	{
		CNGUIGlobalSkillWin win = INGUIWinMgr.GetInst.FindWindow("CNGUIGlobalSkillWin") as CNGUIGlobalSkillWin;
		if (win != null && win.MemOpen)
		{
			win.UpdateWindow();
		}
	}
}
