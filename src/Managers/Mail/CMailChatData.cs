using System;
using UnityEngine;
using ServerNet.Protocol.Tcp;

namespace Common
{
	/// <summary>
	/// One mail in the mailbox: its pk, sender, reward code and the time it expires.
	/// </summary>
	public class SMailData
	{
		public long Pk;
		public string UserName = string.Empty;
		public int RewardCode;
		public DateTime LimteTime;

		public SMailData(SMailBox data_)
		{
			Pk = data_.mail_pk;
			UserName = data_.send_name;
			RewardCode = data_.reward_code;
			LimteTime = data_.limit_time;
		}
	}

	/// <summary>
	/// What the "reward sent to the mailbox" popup shows: title, icon, item name and text.
	/// </summary>
	public class GoMailRewardData
	{
		public string TitleTxt;
		public int IconNumber;
		public string ItemName;
		public string InfoTxt;

		public GoMailRewardData(string title_, int icon_, string itemName_, string info_)
		{
			TitleTxt = title_;
			IconNumber = icon_;
			ItemName = itemName_;
			InfoTxt = info_;
		}
	}

	/// <summary>
	/// A chat line as the chat window keeps it (from CChatData).
	/// </summary>
	public struct sChatting
	{
		public int MemType;
		public string MemName;
		public string MemText;
		public string MemWhatorwhere;
		public string MemGain;
		public uint MemRank;
		public uint MemCode;

		public sChatting(int type_, string name_, string text_, string whatorwhere_, string gain_, uint rank_, uint code_)
		{
			MemType = type_;
			MemName = name_;
			MemText = text_;
			MemWhatorwhere = whatorwhere_;
			MemGain = gain_;
			MemRank = rank_;
			MemCode = code_;
		}
	}
}

/// <summary>
/// Moves the system notice text from a start to an end position at a steady speed, then hides
/// it, so the chat manager can show the next notice.
/// </summary>
public class CChatMoveSpeed : MonoBehaviour
{
	/// <summary>Units a second.</summary>
	public float MemSpeed = 150f;
	private Vector3 MemEndPos;

	public void SetEndPos(float x_, float y_, float z_)
	{
		MemEndPos = new Vector3(x_, y_, z_);
	}

	public void StartAni(float x_, float y_, float z_)
	{
		transform.localPosition = new Vector3(x_, y_, z_);
		gameObject.SetActive(true);
	}

	void Update()
	{
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, MemEndPos, MemSpeed * Time.deltaTime);
		if (transform.localPosition == MemEndPos)
		{
			gameObject.SetActive(false);
		}
	}
}
