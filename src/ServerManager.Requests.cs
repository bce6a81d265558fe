/*
 * Holds ServerManager's outgoing requests and the watchdogs that decide when the client must
 * reconnect. Most request methods open the server-loading indicator and pass their arguments
 * unchanged to MemServer.GetClient. ServerReqTimeCheckOut records a sent packet in
 * MemDisconnectCheck and starts one CheckAckTimeout coroutine per PACKET in m_PacketCheckCoR; if
 * the entry is still there after two six-second waits, the timeout disconnects and reconnects, or
 * goes back to the lobby. CheckServerConnection is a heartbeat that reschedules itself and calls
 * ReConnectSocket depending on the scene. ReConnectSocket opens one reconnect popup, guarded by
 * MemReconnectPopupOpen. LastChanceToReconnect ends the session, and m_PauseReconnect holds back
 * the reconnect paths.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Collections;
using ServerNet.Protocol;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

using Common;

#region guild
using ServerNet.Protocol.Tcp;
#endregion

public partial class ServerManager : CSingleton<ServerManager>
{
	#region Guild
	/// <summary>
	/// Each of the three guild requests hands its request to the client first and then opens the
	/// loading indicator; most methods below do these two steps the other way round.
	/// </summary>
	public void SendGuildGiveGold(int gold_)
	{
		MemServer.GetClient.SendGuildGiveGold(gold_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	/// <summary>
	/// The skill index array goes to the client as it is; no length or null check is made here.
	/// </summary>
	public void SendGuildSkillChange(int[] index_)
	{
		MemServer.GetClient.SendChangeGuildSkill(index_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildBuildingUpgrade(int type_)
	{
		MemServer.GetClient.SendGuildBuildingUpgrade(type_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}
	#endregion

	/// <summary>
	/// Sends with no loading indicator, so a ping never blocks the UI.
	/// </summary>
	public void SendPing()
	{
		MemServer.GetClient.SendPing();
	}

	public void SendEventType1(int Index_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendEventType1(Index_);
	}

	public void SendEventType2(int Index_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendEventType2(Index_);
	}

	public void SendRollete()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendRollete();
	}

	/// <summary>
	/// Forwards to the client method SendGuildMemeberOut under that exact name.
	/// </summary>
	public void SendGuildMemberOut(long pk_)
	{
		MemServer.GetClient.SendGuildMemeberOut(pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

    public void SendGuildBattleInfo()
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendGuildBattleInfo();
    }

    public void SendGetRaidBossList()
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendGetRaidBossList();
    }

    public void SendGetRaidBossRoomInfo(long RoomPK_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendGetRaidBossRoomInfo(RoomPK_);
    }

    public void SendRaidBattleStart(long RoomPK_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendRaidBattleStart(RoomPK_);
    }

    /// <summary>
    /// Damage_ is sent as an int, so a total above int.MaxValue cannot be sent.
    /// </summary>
    public void SendRaidBattleEnd(int Damage_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendRaidBattleEnd(Damage_);
    }

    public void SendRaidGetReward(long RoomPK_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendRaidGetReward(RoomPK_);
    }

    public void SendGrowPackageReward(int level_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendGrowPackageReward(level_); 
    }

    /// <summary>
    /// Logs the board code before the indicator opens and the request goes out.
    /// </summary>
    public void SendSoldierBoardData(int code_, int type_)
    {
        Debug.Log("보낸다 코드 = " + code_);
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendSoldierBoardData(code_, type_);
    }

    public void SendSoldierBoardWriteComment(int code_, string text_)
    {  
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendSoldierBoardWriteComment(code_, text_);
    }

    public void SendSoldierBoardLike(int code_, string nick_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendSoldierBoardLike(code_, nick_);
    }

    public void SendSoldierBoardReport(int code_, string nick_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendSoldierBoardReport(code_, nick_);
    }

    /// <summary>
    /// Maps to the client's SendSoldierBoardDeleteMyComment.
    /// </summary>
    public void SendSoldierBoardDelete(int code_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendSoldierBoardDeleteMyComment(code_);
    }

    public void SendReturnUserReward(int index_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendReturnUserReward(index_);
    }

    public void SendNewUserReward(int index_)
    {
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        MemServer.GetClient.SendNewUserReward(index_);
    }

    /// <summary>
    /// This method and the three after it check MemServer for null and, if it is null, do nothing
    /// at all, not even open the indicator; the other wrappers use MemServer directly.
    /// </summary>
    public void SendAccountEmailInsert(int type_, string id_, string email_)
    {
        if (null != MemServer)
        {
            CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
            MemServer.GetClient.SendAccountEmailInsert(type_, id_, email_);
        }
    }

    public void SendAccountEmailInfo()
    {
        if (null != MemServer)
        {
            CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
            MemServer.GetClient.SendAccountEmailInfo();
        }
    }

    public void SendFriendReferCodeInsert(string code_)
    {
        if(null != MemServer)
        {
            CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
            MemServer.GetClient.SendFriendReferCodeInsert(code_);
        }
    }

    public void SendFriendReferReward(int idx_)
    {
        if (null != MemServer)
        {
            CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
            MemServer.GetClient.SendFriendReferReward(idx_);
        }
    }

	/// <summary>
	/// Arms the reply watchdog for a sent packet. _byte is laid out as the expected reply's PACKET
	/// id in bytes 0-3, a body length in bytes 4-7, and the request body from byte 8 on.
	/// </summary>
	public void ServerReqTimeCheckOut(byte[] _byte)
	{
		// The id in the first four bytes is the reply type being waited for, not the request type.
		PACKET _type = (PACKET)BitConverter.ToInt32(_byte, 0);

		// These five reply types never get a MemDisconnectCheck entry or a timeout coroutine.
		if (PACKET.G2C_GUILD_INFO_ACK == _type ||
			PACKET.G2C_BOSS_BATTLE_SETTING_NTF == _type ||
			PACKET.G2C_BOSS_BATTLE_NTF == _type ||
			PACKET.G2C_BOSS_BATTLE_END_NTF == _type ||
			PACKET.G2C_BOSS_DIE_NTF == _type)
			return;

		// If this type is already waiting, the bytes stored first are kept, but the timer below
		// still restarts.
		if (!MemDisconnectCheck.ContainsKey(_type))
		{
			MemDisconnectCheck.Add(_type, _byte);
		}
		
		switch (_type)
		{
			case PACKET.G2C_REWARD_DUNGEON_CLEAR_ACK:
				int _Dlen = 0;
				
				try
				{
					// A length that can't be read returns before any timer starts, although the
					// MemDisconnectCheck entry added above stays.
					_Dlen = BitConverter.ToInt32(_byte, 4);
				}
				catch (Exception e)
				{
					Debug.Log("ex : " + e.Message);
					return;
				}
				byte[] _Dlenbody = new byte[_Dlen];
				// Example: a 20-byte buffer with length 12 copies bytes 8 to 19 into the body. The
				// copy needs _Dlen to be no more than _byte.Length - 8.
				Array.Copy(_byte, 8, _Dlenbody, 0, _Dlen);
				var _tmp = Recive<C2G_REWARD_DUNGEON_CLEAR_REQ>(_Dlenbody);

				// An InvalidCheat result clears the entry and starts no timer; any other result
				// arms the 360-second last-chance coroutine.
				if (_tmp.Result == (int)eJobResult.InvalidCheat)
				{
					MemDisconnectCheck.Remove(_type);
					return;
				}
				else
				{
					// MemLastChanceToReconnect makes sure only one LastChanceToReconnect coroutine
					// is started, however many packets arrive.
					if (!MemLastChanceToReconnect)
					{
						MemLastChanceToReconnect = true;
						MemServer.StartCoroutine(LastChanceToReconnect());
					}
				}
				break;
			case PACKET.G2C_ARENA_BATTLEEND_ACK:
				int _Alen = 0;

				try
				{
					_Alen = BitConverter.ToInt32(_byte, 4);
				}
				catch (Exception e)
				{
					Debug.Log("ex : " + e.Message);
					return;
				}
				byte[] _Alenbody = new byte[_Alen];
				Array.Copy(_byte, 8, _Alenbody, 0, _Alen);
				var _tmp2 = Recive<C2G_ARENA_BATTLEEND_REQ>(_Alenbody);

				// RunAway == 1 clears the entry and starts no timer, just as InvalidCheat does
				// above.
				if (_tmp2.RunAway == 1)
				{
					MemDisconnectCheck.Remove(_type);
					return;
				}
				else
				{
					if (!MemLastChanceToReconnect)
					{
						MemLastChanceToReconnect = true;
						MemServer.StartCoroutine(LastChanceToReconnect());
					}
				}
				break;
			case PACKET.G2C_DESTINYTOWER_INFO_ACK:
				int _Tlen = 0;

				try
				{
					_Tlen = BitConverter.ToInt32(_byte, 4);
				}
				catch (Exception e)
				{
					Debug.Log("ex : " + e.Message);
					return;
				}
				byte[] _Tlenbody = new byte[_Tlen];
				Array.Copy(_byte, 8, _Tlenbody, 0, _Tlen);
				var _tmp3 = Recive<C2G_DESTINYTOWER_CLEAR_REQ>(_Tlenbody);

				// A tower result with win == false is dropped with no timeout; a win arms the
				// last-chance coroutine.
				if (_tmp3.win == false)
				{
					MemDisconnectCheck.Remove(_type);
					return;
				}
				else
				{
					if (!MemLastChanceToReconnect)
					{
						MemLastChanceToReconnect = true;
						MemServer.StartCoroutine(LastChanceToReconnect());
					}
				}
				break;
		}
		
		// The running timer is stopped and replaced, so the timeout always counts from the latest
		// send of this type.
		if (m_PacketCheckCoR.ContainsKey(_type))
		{
			MemServer.StopCoroutine(m_PacketCheckCoR[_type]);
			m_PacketCheckCoR.Remove(_type);
			m_PacketCheckCoR.Add(_type, CheckAckTimeout(_type));
			MemServer.StartCoroutine(m_PacketCheckCoR[_type]);
		}
		else
		{
			m_PacketCheckCoR.Add(_type, CheckAckTimeout(_type));
			MemServer.StartCoroutine(m_PacketCheckCoR[_type]);
		}
	}

	/// <summary>
	/// The watchdog runs in two phases of six seconds each. After the first phase it checks early
	/// for two reply types; after the second it acts if MemDisconnectCheck still holds the packet.
	/// </summary>
	IEnumerator CheckAckTimeout(PACKET _packet)
	{
		// WaitForSeconds counts scaled time, so multiplying by timeScale keeps the real wait at
		// six seconds. For example, at timeScale 2 it waits 12 scaled seconds, which is 6 real
		// seconds.
		yield return new WaitForSeconds(6.0f * Time.timeScale);
		
		// While reconnects are paused, the watchdog starts a fresh copy of itself and exits, so
		// the first wait repeats until the pause is lifted.
		if(m_PauseReconnect)
		{
			if (m_PacketCheckCoR.ContainsKey(_packet))
			{
				MemServer.StopCoroutine(m_PacketCheckCoR[_packet]);
				m_PacketCheckCoR.Remove(_packet);
				m_PacketCheckCoR.Add(_packet, CheckAckTimeout(_packet));
				MemServer.StartCoroutine(m_PacketCheckCoR[_packet]);
			}
			
			yield break;
		}

		// For dungeon-clear and tower replies, a dropped socket or a Login_Ready state opens the
		// reconnect popup after only six seconds.
		switch (_packet)
		{
			case PACKET.G2C_REWARD_DUNGEON_CLEAR_ACK:
				if (!MemServer.GetClient.GetSocketConnectState() || MemLoginState == eLoginState.Login_Ready)
					ReConnectSocket();
				break;
			case PACKET.G2C_DESTINYTOWER_INFO_ACK:
				if (!MemServer.GetClient.GetSocketConnectState() || MemLoginState == eLoginState.Login_Ready)
					ReConnectSocket();
				break;
		}

		yield return new WaitForSeconds(6.0f * Time.timeScale);

		// The entry still being present after twelve seconds means nothing has cleared it for this
		// type.
		if (MemDisconnectCheck.ContainsKey(_packet))
		{
		
			switch (_packet)
			{
				// These four types arm the last-chance coroutine, if it is not already armed,
				// before any reconnect below.
				case PACKET.G2C_REWARD_DUNGEON_CLEAR_ACK:
				case PACKET.G2C_REWARD_DUNGEON_CLEAR_NTF:
					if (!MemLastChanceToReconnect)
					{
						MemLastChanceToReconnect = true;
						MemServer.StartCoroutine(LastChanceToReconnect());
					}
					break;
				case PACKET.G2C_DESTINYTOWER_INFO_ACK:
				case PACKET.G2C_ARENA_BATTLEEND_ACK:
					if (!MemLastChanceToReconnect)
					{
						MemLastChanceToReconnect = true;
						MemServer.StartCoroutine(LastChanceToReconnect());
						Debug.Log("C2G_ARENA_BATTLEEND_REQ");
					}
					break;
			}
			
			// While a cash purchase, login or logout is in progress, the entry is dropped and no
			// reconnect happens.
			if(m_TryBuyCash || m_TryFenvirioLogin || m_TryFenvirioLogout)
			{
				MemDisconnectCheck.Remove(_packet);
				yield break;
			}

			CLog.LogD("CheckAckTimeout Reconnect!! :: " + _packet);
			Debug.Log("CheckAckTimeout Reconnect!! :: " + _packet);
			Debug.Log("CheckAckTimeout Reconnect!! :: " + (int)_packet);

			// A missing arena-end reply disconnects and loads the lobby without a popup. Any other
			// type disconnects and opens the reconnect popup only if one isn't already open.
			if (_packet == PACKET.G2C_ARENA_BATTLEEND_ACK)
			{
				MemServer.GetClient.SocketDisconnect();
				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f);
			}
			else if(false == MemReconnectPopupOpen)
			{
				MemServer.GetClient.SocketDisconnect();
				ReConnectSocket();
			}

			// The listed types keep their entry and rearm the watchdog, so they retry every twelve
			// seconds until the entry is removed. All other types are dropped after one attempt.
			if (_packet != PACKET.G2C_REWARD_DUNGEON_CLEAR_ACK && 
				_packet != PACKET.G2C_REWARD_DUNGEON_CLEAR_NTF && 
				_packet != PACKET.G2C_REWARD_DUNGEON_INFO_ACK &&
				_packet != PACKET.G2C_TRY_LOGIN_ACK && 
				_packet != PACKET.G2C_ARENA_GET_MATCH_LIST_ACK &&
				_packet != PACKET.G2C_TRADING_SHOP_BUY_ACK &&
				_packet != PACKET.G2C_DESTINYTOWER_INFO_ACK
				)
			{
				MemDisconnectCheck.Remove(_packet);

				// Dropping a quest-complete wait lets QuestManager send a quest clear again.
				if(_packet == PACKET.G2C_QUEST_COMPLETE_ACK)
					CSingleton<QuestManager>.GetInst.m_CanSendQuestClear = true;
			}
			else
			{
				if (m_PacketCheckCoR.ContainsKey(_packet))
				{
					MemServer.StopCoroutine(m_PacketCheckCoR[_packet]);
					m_PacketCheckCoR.Remove(_packet);
					m_PacketCheckCoR.Add(_packet, CheckAckTimeout(_packet));
					MemServer.StartCoroutine(m_PacketCheckCoR[_packet]);
				}
				else
				{
					m_PacketCheckCoR.Add(_packet, CheckAckTimeout(_packet));
					MemServer.StartCoroutine(m_PacketCheckCoR[_packet]);
				}
			}
		}
	}

	/// <summary>
	/// Waits 360 real seconds, scaled by timeScale in the same way as above. If the flag is still
	/// set, it replaces any popup with one whose two callbacks both quit, and stops every coroutine
	/// on MemServer, including the heartbeat and all ack timers.
	/// </summary>
	public IEnumerator LastChanceToReconnect()
	{
		yield return new WaitForSeconds(360.0f * Time.timeScale);
		if (MemLastChanceToReconnect)
		{
			CSingleton<CPopupManager>.GetInst.ClosePopup();
			CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(712), CSingleton<CStringManager>.GetInst.GetString(713), CSingleton<CStringManager>.GetInst.GetString(714), string.Empty, string.Empty, string.Empty, DisconnectBye, DisconnectBye);
			
			CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
			MemServer.StopAllCoroutines();
		}
	}

	public void DisconnectBye(UnityEngine.GameObject _go, object _data)
	{
		UnityEngine.Application.Quit();
	}
	
	/// <summary>
	/// Heartbeat that runs every six seconds. Every path through it starts the next instance and
	/// stores it in MemDisconnectCoroutine, so GoLobby can stop the current one.
	/// </summary>
	public IEnumerator CheckServerConnection()
	{
		yield return new WaitForSeconds(6.0f * Time.timeScale);

		// While paused, the beat is skipped and the counter resets.
		if (m_PauseReconnect)
		{
			MemDisconnectCoroutine = MemServer.StartCoroutine(CheckServerConnection());
			MemHeartBeatCount = 0;

			yield break;
		}

		// In battle it reconnects only if the battle tutorial hasn't ended and the state isn't
		// Connect; the title scene is always skipped. Both reset the counter.
		switch (CSingleton<CFrameManager>.GetInst.GetNowSceneID())
		{
			case eSceneID.Frame_Battle:
				if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL && MemLoginState != eLoginState.Connect)
				{
					CSingleton<ServerManager>.GetInst.ReConnectSocket();
				}
				MemDisconnectCoroutine = MemServer.StartCoroutine(CheckServerConnection());
				MemHeartBeatCount = 0;
				yield break;
			case eSceneID.Frame_Title:
				MemDisconnectCoroutine = MemServer.StartCoroutine(CheckServerConnection());
				MemHeartBeatCount = 0;
				yield break;
		}

		if (CSingleton<CGUITutorialMgr>.GetInst.MemBattleTutorialEnd == true)
		{
			MemDisconnectCoroutine = MemServer.StartCoroutine(CheckServerConnection());
			MemHeartBeatCount = 0;

			yield break;
		}

		// A purchase, login or logout in progress skips the beat, so those flows are never
		// interrupted by a reconnect.
		if (m_TryBuyCash || m_TryFenvirioLogin || m_TryFenvirioLogout)
		{
			MemDisconnectCoroutine = MemServer.StartCoroutine(CheckServerConnection());
			MemHeartBeatCount = 0;
			yield break;
		}

		// Counts beats that reach the checks below; every skip path above resets it to 0.
		MemHeartBeatCount++;
		
		// Only the Login_Ready state triggers any recovery action.
		if (MemLoginState == eLoginState.Login_Ready)
		{
			eSceneID _ID = CSingleton<CFrameManager>.GetInst.GetNowSceneID();

			switch (_ID)
			{
				case eSceneID.Frame_Battle:
				case eSceneID.Frame_Raid:
					break;
				case eSceneID.Frame_Arena:
					// An arena match in progress is reported as a loss (SR_LOSE) against the
					// opponent in the current slot, and the client returns to the arena lobby.
					CSingleton<ServerManager>.GetInst.SendArenaBattleEnd
						(CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber).PlayerPK, 
							(int)eServerResult.SR_LOSE, 1, 0);
					CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoArena;
					CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f);
					break;
				case eSceneID.Frame_Warfare:
					// Outside the intro battle, reconnects are paused and time is frozen until the
					// popup's GoLobby callback undoes both.
					if(!CBattleManager.Get.MemIntroBattle)
					{
						m_PauseReconnect = true;
						Time.timeScale = 0f;
						CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
																	CSingleton<CStringManager>.GetInst.GetString(2192),
																	CSingleton<CStringManager>.GetInst.GetString(2193),
																	CSingleton<CStringManager>.GetInst.GetString(2194), string.Empty, string.Empty, string.Empty,
																	GoLobby, GoLobby);
					}
					break;
				default:
					{
						if(CSingleton<CGUITutorialMgr>.GetInst.MemBattleTutorialEnd == false)
						{
							CSingleton<ServerManager>.GetInst.ReConnectSocket();
						}
					}
					break;
			}
		}

		MemDisconnectCoroutine = MemServer.StartCoroutine(CheckServerConnection());
	}

	/// <summary>
	/// Undoes the warfare pause: it restores timeScale 1, clears m_PauseReconnect, loads the lobby,
	/// and replaces the heartbeat so that only the new instance runs.
	/// </summary>
	public void GoLobby(GameObject _go, object _ob)
	{
		CSingleton<CPopupManager>.GetInst.ClosePopup();
		m_PauseReconnect = false;
		Time.timeScale = 1.0f;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f);
		if (MemDisconnectCoroutine != null)
			MemServer.StopCoroutine(MemDisconnectCoroutine);
		MemDisconnectCoroutine = MemServer.StartCoroutine(CheckServerConnection());
	}

	/// <summary>
	/// Opens the reconnect popup at most once until the Ok handler clears MemReconnectPopupOpen. It
	/// does nothing while reconnects are paused. Cancel quits the application.
	/// </summary>
	public void ReConnectSocket()
	{
		if (m_PauseReconnect)
		{
			return;
		}
		
		if (!MemReconnectPopupOpen)
		{
			CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
			CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle,
				CSingleton<CStringManager>.GetInst.GetString(715),
				CSingleton<CStringManager>.GetInst.GetString(716),
				CSingleton<CStringManager>.GetInst.GetString(717),
				CSingleton<CStringManager>.GetInst.GetString(718), string.Empty, string.Empty, ReconnectOkButtonDelegate, ReconnectCancelButtonDelegate, false, false, true);
			CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
			MemReconnectPopupOpen = true;
		}
	}

	public void ReconnectOkButtonDelegate(GameObject _go, object _data)
	{
		// A click after the popup flag was cleared, or while reconnects are paused, is ignored.
		if (!MemReconnectPopupOpen || m_PauseReconnect)
			return;

	
		// Only a client in Login_Ready reconnects the socket; otherwise the socket is taken as
		// live and only the loading indicator comes back.
		if (MemLoginState == eLoginState.Login_Ready)
		{
			MemServer.GetClient.SocketDisconnect();
			MemReconnectReq = true;
			MemLoginState = eLoginState.Login_ing;
			MemServer.SocketConnect();
		}
		else
		{
			CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		}

		// Resetting the popup flag lets a later ReConnectSocket open the popup again.
		MemReconnectTryCount = 0;
		MemReconnectPopupOpen = false;
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}

	public void ReconnectCancelButtonDelegate(GameObject _go, object _data)
	{
		UnityEngine.Debug.Log("Quit");
		UnityEngine.Application.Quit();
	}

	/// <summary>
	/// Only sets MemSendReconnectReq; the login itself goes out through SendReconnectReq.
	/// </summary>
	public void ReserveSendReconnectReq()
	{
		MemSendReconnectReq = true;
	}

	public void SendReconnectReq()
	{
		// Logs in again with the stored MemID and MemPass, cast explicitly to string.
		SendAccountLoginReq((string)MemID, (string)MemPass);

		CLog.LogD("#### Send Reconnect Account Login Account : " + (string)MemID);
	}

	public void SendQuestComplete(uint _questid)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendQuestResult(_questid);
	}

	/// <summary>
	/// Chat and channel requests open no loading indicator.
	/// </summary>
	public void SendChat(string message_)
	{
		MemServer.GetClient.SendChatMessage(message_);		
	}

	public void SendChatChannel()
	{
		MemServer.GetClient.SendChatChannel();
	}
	public void SendChatChannel(int channel)
	{
		MemServer.GetClient.SendChatChannel(channel);
	}

	public void SendPayVerification(string data)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		// Sends the purchase data together with the summon manager's current BuyCostType as an
		// int.
		MemServer.GetClient.SendPayVerification(data, (int)CSingleton<CGUISummonMgr>.GetInst.BuyCostType);
	}

	public void SendAccountLink(string id)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendAccountLink(id);
		// SomeDelay clears m_TryFenvirioLogin after 3 scaled seconds; unlike the waits above, this
		// one is not multiplied by timeScale.
		MemServer.StartCoroutine(SomeDelay());
	}

	IEnumerator SomeDelay()
	{
		yield return new WaitForSeconds(3f);
		m_TryFenvirioLogin = false;
	}

	public void SendClientReporting(string chkBit_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendClientReporting(chkBit_);
	}


	public void SendCheckPremium(int shopIdx_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendCheckPremium(shopIdx_);
	}

	public void SendCashShopBuy(int shopindex_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendCashShopBuy(shopindex_);
		Debug.Log("shopindex_ = " + shopindex_);
	}

	public void SendCheckPayload(int _index)
	{
		Debug.Log("????? index = " + _index);

		if (FenvirioSDKListener.LoginType == 2)//guest login의 경우엔 payload를 얻지 못한다.
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUIGuestPopupUI", _index, 0);
		}
		else
		{
			// Stores the shop index in the summon manager before asking for a payload.
			// SendGetPayload opens the indicator again and records the same index in
			// m_CashBuyIndex, because the payload request itself carries no index.
			CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
			CSingleton<CGUISummonMgr>.GetInst.StoreIndex = _index;
			SendGetPayload(_index);
		}
	}

	public void SendGetPayload(int _index)
	{
		CLog.LogD("SendGetPayload");

		CLog.LogD("shop index = " + _index);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendGetPayLoad();
		m_CashBuyIndex = _index;
	}

	public void SendCaratAccrueBuy(long index_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendCaratAccrueBuy(index_);
	}

	public void SendCaratPackBuy(int index_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendCaratPackBuy(index_);
	}

	/// <summary>
	/// Sent with no loading indicator.
	/// </summary>
	public void SendDunPlayInfo(byte type_, int dunCode_, byte killCnt_)
	{
		MemServer.GetClient.SendDunPlayInfo(type_, dunCode_, killCnt_);
	}

	public void SendReview()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		MemServer.GetClient.SendReview();
	}

	public void SendEventReq()
	{
		// The event request is sent only when CheckTutorial returns true; otherwise nothing is
		// sent.
		if (CSingleton<CExitManager>.GetInst.CheckTutorial())
		{
			MemServer.GetClient.SendEventReq();
		}
	}

	public void SendTutorial(long state_)
	{
		MemServer.GetClient.SendTutorial(state_);
	}
	
	/// <summary>
	/// Deserializes a protobuf body through ProtoLoader; ServerReqTimeCheckOut calls it on bodies
	/// without their 8-byte header.
	/// </summary>
	public T Recive<T>(byte[] recvbody_)
	{
		return ProtoLoader.DeserializeProtoObject<T>(recvbody_);
	}
}
