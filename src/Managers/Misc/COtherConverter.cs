using System;
using UnityEngine;
using Common;

/// <summary>
/// Converts the game's values to what the windows show: times, skill and option texts, name
/// colours, and checks on entered names (banned words, byte length).
/// </summary>
public class COtherConverter : CSingleton<COtherConverter>
{
	/// <summary>Most siege keys the player holds.</summary>
	public int SiegeKeyMaxValue = 10;

	private static readonly string[] RankColor = { "[FFFFFF]", "[FFFFFF]", "[8CFF6E]", "[6EC8FF]", "[D28CFF]", "[FFB446]", "[FF6E6E]", "[FFE16E]" };

	/// <summary>How long ago: days, hours or minutes.</summary>
	public string AttTimetoString(DateTime time_)
	{
		TimeSpan span = CSingleton<CTimeManager>.GetInst.GetNowTime() - time_;
		if (span.TotalDays >= 1) return ((int)span.TotalDays) + "d";
		if (span.TotalHours >= 1) return ((int)span.TotalHours) + "h";
		return Math.Max(0, (int)span.TotalMinutes) + "m";
	}

	/// <summary>Time left until time_, as hh:mm:ss (0 when past).</summary>
	public string ProtectTimetoString(DateTime time_)
	{
		return LeftTime(time_, true);
	}

	public string WaitTimetoString(DateTime time_)
	{
		return LeftTime(time_, false);
	}

	public string WarTimetoString(DateTime time_)
	{
		return LeftTime(time_, false);
	}

	/// <summary>Time until the next key.</summary>
	public string GetKeyTimeText()
	{
		return LeftTime(CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyMaxTime, false);
	}

	public string GetSiegeKeyTimeText()
	{
		return LeftTime(CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyMaxTime, false);
	}

	private static string LeftTime(DateTime time_, bool hours_)
	{
		TimeSpan span = time_ - CSingleton<CTimeManager>.GetInst.GetNowTime();
		if (span < TimeSpan.Zero) span = TimeSpan.Zero;
		if (hours_ || span.TotalHours >= 1)
		{
			return string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
		}
		return string.Format("{0:00}:{1:00}", span.Minutes, span.Seconds);
	}

	public string GetPasSkillInfo(uint code_)
	{
		CPasSkillData data = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(code_);
		return data == null ? string.Empty : data.SkillInfo[(int)CStringManager.MemStringType];
	}

	public string GetActSkillInfo(uint code_, uint level_)
	{
		CActSkillData data = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(code_);
		return data == null ? string.Empty : data.SkillInfo[(int)CStringManager.MemStringType];
	}

	/// <summary>An item option's name.</summary>
	public string GetItemOptionName(uint option_)
	{
		return ((eItemStat)option_).ToString();
	}

	public string GetItemOptionName(eItemStat option_)
	{
		return GetItemOptionName((uint)option_);
	}

	public string GetFormationName(eMercenaryType type_)
	{
		return type_.ToString();
	}

	/// <summary>The colour tag of a soldier rank's name.</summary>
	public string GetNameColor(uint rank_)
	{
		return RankColor[Math.Min((int)rank_, RankColor.Length - 1)];
	}

	/// <summary>An item grade's name.</summary>
	public string Rarity(uint grade_)
	{
		return ((eItemGrade)grade_).ToString();
	}

	/// <summary>False when the text holds a banned word.</summary>
	public bool CheckBannedWord(string text_)
	{
		string lower = text_.ToLower();
		foreach (string word in CSingleton<COtherXMLParser>.GetInst.MemBannedWord.Keys)
		{
			if (word.Length > 0 && lower.Contains(word.ToLower()))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>Length in bytes: one a plain character, two any other.</summary>
	public int GetStringByteSize(string text_)
	{
		int size = 0;
		foreach (char c in text_)
		{
			size += c < 0x80 ? 1 : 2;
		}
		return size;
	}

	/// <summary>Popup button after a quest guide could not go on: the guide stops.</summary>
	public void QuestNaviFailPopup(GameObject obj_, object data_)
	{
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
	}
}
