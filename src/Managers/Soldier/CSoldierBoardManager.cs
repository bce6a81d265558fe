using System;
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;

/// <summary>
/// One row of a soldier's comment board: a comment (its writer, text, likes and time), or the
/// "more" row at the end when the server holds further pages.
/// </summary>
public class CSoldierBoardData
{
	public const int TYPE_COMMENT = 1;
	public const int TYPE_MORE = 3;

	public int MemType = TYPE_COMMENT;
	public string MemNick = string.Empty;
	public string MemText = string.Empty;
	public int MemLike;
	public DateTime MemTime;

	/// <summary>The board window reads a clicked row as its writer's nick.</summary>
	public override string ToString()
	{
		return MemNick;
	}
}

/// <summary>
/// The comment board of the soldier the board window shows: its comments page by page, and the
/// writers whose comments the player has reported.
/// </summary>
public class CSoldierBoardManager : CSingleton<CSoldierBoardManager>
{
	/// <summary>Page request types: the first page, or the next one.</summary>
	private const int PAGE_FIRST = 1;

	private readonly List<CSoldierBoardData> MemBoardData = new List<CSoldierBoardData>();
	private readonly HashSet<string> MemReportNick = new HashSet<string>();

	public List<CSoldierBoardData> GetBoardData()
	{
		return MemBoardData;
	}

	public void ClearSoldierBoardData()
	{
		MemBoardData.Clear();
		MemReportNick.Clear();
	}

	/// <summary>A page of comments: the first replaces the list, the next is added after it.</summary>
	public void SetData(C2G_REQUEST_SOLDIER_VISITORBOOK_ACK ack_)
	{
		if (ack_.Type == PAGE_FIRST)
		{
			ClearSoldierBoardData();
		}
		MemBoardData.RemoveAll(d => d.MemType == CSoldierBoardData.TYPE_MORE);
		if (ack_.BoardList != null)
		{
			foreach (SSoldierBoard board in ack_.BoardList)
			{
				MemBoardData.Add(ToData(board));
				if (board.Reported)
				{
					MemReportNick.Add(board.Nick);
				}
			}
		}
		if (ack_.IsMore)
		{
			CSoldierBoardData more = new CSoldierBoardData();
			more.MemType = CSoldierBoardData.TYPE_MORE;
			MemBoardData.Add(more);
		}

		CGUISoldierBoard win = GetWin();
		if (win == null || !win.MemOpen)
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUISoldierBoard");
		}
		else if (ack_.Type == PAGE_FIRST)
		{
			win.DataUpdate();
		}
		else
		{
			win.DataUpdateSavePos();
		}
	}

	/// <summary>The player's comment was posted: it goes on top.</summary>
	public void SetInsertMyComment(C2G_WRITE_SOLDIER_VISITORBOOK_ACK ack_)
	{
		if (ack_.Board != null)
		{
			MemBoardData.Insert(0, ToData(ack_.Board));
		}
		Refresh(false);
	}

	public void SetLike(C2G_LIKE_SOLDIER_VISITORBOOK_ACK ack_)
	{
		CSoldierBoardData data = Find(ack_.Nick);
		if (data != null)
		{
			data.MemLike = ack_.LikeCount;
		}
		Refresh(true);
	}

	public void SetReport(C2G_REPORT_SOLDIER_VISITORBOOK_ACK ack_)
	{
		MemReportNick.Add(ack_.Nick);
		Refresh(true);
	}

	public void DeleteMyComment(C2G_DELETE_SOLDIER_VISITORBOOK_ACK ack_)
	{
		string myNick = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick;
		MemBoardData.RemoveAll(d => d.MemType == CSoldierBoardData.TYPE_COMMENT && d.MemNick == myNick);
		Refresh(true);
	}

	/// <summary>The player has already reported this writer's comment.</summary>
	public bool CheckReportCnt(string nick_)
	{
		return MemReportNick.Contains(nick_);
	}

	/// <summary>The player already has a comment on this board.</summary>
	public bool CheckMyData()
	{
		return Find(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick) != null;
	}

	private CSoldierBoardData Find(string nick_)
	{
		return MemBoardData.Find(d => d.MemType == CSoldierBoardData.TYPE_COMMENT && d.MemNick == nick_);
	}

	private static CSoldierBoardData ToData(SSoldierBoard board_)
	{
		CSoldierBoardData data = new CSoldierBoardData();
		data.MemNick = board_.Nick ?? string.Empty;
		data.MemText = board_.Comment ?? string.Empty;
		data.MemLike = board_.LikeCount;
		data.MemTime = board_.WriteTime;
		return data;
	}

	private static void Refresh(bool keepPos_)
	{
		CGUISoldierBoard win = GetWin();
		if (win == null || !win.MemOpen)
		{
			return;
		}
		if (keepPos_)
		{
			win.DataUpdateSavePos();
		}
		else
		{
			win.DataUpdate();
		}
	}

	private static CGUISoldierBoard GetWin()
	{
		return INGUIWinMgr.GetInst.FindWindow("CGUISoldierBoard") as CGUISoldierBoard;
	}
}
