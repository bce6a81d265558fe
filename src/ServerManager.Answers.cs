/*
 * Decodes each framed message from the game server and applies it to the client's singleton
 * managers and open windows. RecivePacket reads an 8-byte header, copies the body, and then does
 * shared bookkeeping before a large switch on the packet id. The bookkeeping clears disconnect
 * tracking and any watchdog coroutine for the request being answered, and resets the reconnect and
 * heartbeat counters. Each case decodes its body with Recive<T>, checks Result against SUCCESS,
 * and then either reports the error or updates managers such as CPlayerManager,
 * CItemInventoryDataMgr and CGuildManager. The user data arrives as five parts that share
 * MemUserDataAck and must come in order, ACK1 to ACK5.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using Common;
using Actoz.ActozSDK;
using ActozCommon;
using ServerNet.Protocol.Tcp;

public partial class ServerManager : CSingleton<ServerManager>
{
	/// <summary>
	/// Handles one framed server message. The frame is a 4-byte packet id at offset 0, a 4-byte
	/// body length at offset 4, and then the body from offset 8. BitConverter reads both header
	/// fields in the platform's byte order. Each case decodes its body with Recive&lt;T&gt;,
	/// updates the matching manager, and refreshes any open window. Since the switch is the last
	/// statement, `return` and `break` inside a case have the same effect.
	/// </summary>
	public void RecivePacket(byte[] data_)
	{
		// The three locals are declared outside the try block so that the header values read
		// inside it stay usable after it. None of them is used unless both header reads succeed.
		Int32 packetId = 0;
		byte[] packetParam = null;
		int packetBodyLen = 0;

		// BitConverter.ToInt32 throws if the buffer is null or has fewer than four bytes at the
		// given offset. For example, a 6-byte buffer fails on the length read at offset 4. The
		// catch turns any such failure into a logged, dropped message, so nothing below runs for a
		// truncated header.
		try
		{
			//X 패킷번호
			packetId = BitConverter.ToInt32(data_, 0);
			//X 패킷 길이
			packetBodyLen = BitConverter.ToInt32(data_, 4);
		}
		catch (System.Exception ex)
		{
			// Only the exception message is logged. The packet id is not included, because the
			// read may have failed before it was set.
			CLog.LogError("ex : " + ex.Message);
			return;
		}

		// The body must fit inside what was received after the 8-byte header. For example, a
		// 20-byte buffer allows a body of 0 to 12 bytes. A negative length or one past the end is
		// rejected before Array.Copy could throw. Any bytes after the declared body are ignored.
		if (packetBodyLen < 0 || packetBodyLen > data_.Length - 8)
		{
			// A rejected length drops the whole message before any bookkeeping. The reconnect
			// counters are not reset, and no pending request or coroutine is cleared for it.
			CLog.LogError("invalid packet body length : " + packetBodyLen);
			return;
		}

		// Casting an unknown id to PACKET does not throw. The packet still passes the bookkeeping
		// below and then matches no case.
		PACKET packet = (PACKET)packetId;
		// PACKET.ToString prints the member name, or the plain number for an id that has no
		// member, so unknown ids still show in the log.
		CLog.LogServerPacket("Recive PacketID = " + packet);

		// At this point packetBodyLen lies between zero and data_.Length minus 8. The allocation
		// and the copy from offset 8 therefore stay inside both arrays. A length of zero gives an
		// empty body, and that empty array is still passed to the matching Recive<T> call.
		packetParam = new byte[packetBodyLen];
		System.Array.Copy(data_, 8, packetParam, 0, packetBodyLen);
		// This assumes every acknowledgement's enum value sits directly after its request's value.
		// For example, an ACK with value 101 clears tracking for request 100. The user-data ACK is
		// sent in five parts that all answer one request, so ACK5 is mapped back to
		// C2G_USER_DATA_REQ explicitly.
		PACKET packetAsk = (PACKET)((int)packet - 1);
		// Only ACK5 is remapped. The other user-data parts, and every other packet, keep whatever
		// value the minus-one rule produced.
		if (packet == PACKET.C2G_USER_DATA_ACK5)
		{
			packetAsk = PACKET.C2G_USER_DATA_REQ;
		}

		// Any message from the server shows the link is alive, so the reconnect attempt state is
		// reset before dispatch.
		MemLastChanceToReconnect = false;
		// These two reconnect fields are cleared for every packet that passed the length check,
		// including ids that no case handles.
		MemReconnectTryCount = 0;

		// Every accepted packet is echoed to the client console by name, tagged RECEIVE, before
		// any case-specific handling or failure output.
		MemServer.GetClient.SendDisplay(packet.ToString(), ConsolWriteType.RECEIVE);

		// These two payment acknowledgements do not follow the "request = ack - 1" pairing. Their
		// pending requests have to be cleared by name.
		if (packet == PACKET.C2G_PAY_LOAD_PUBLISH_ACK)
		{
			// Dictionary.Remove returns false without throwing when the key is absent. A payment
			// acknowledgement with no pending entry therefore changes nothing here.
			MemDisconnectCheck.Remove(PACKET.C2G_PAY_LOAD_REQ);
		}
		else if (packet == PACKET.C2G_PAY_VERIFICATION_ACK)
		{
			MemDisconnectCheck.Remove(PACKET.C2G_PAY_VERIFICATION_REQ);
		}

		// This stops disconnect tracking for the request this message answers. It runs for every
		// packet, including notifications that have no real request.
		if (MemDisconnectCheck.ContainsKey(packetAsk))
		{
			MemDisconnectCheck.Remove(packetAsk);
		}

		//X 코루틴 체크
		if (m_PacketCheckCoR.ContainsKey(packetAsk))
		{
			// The watchdog coroutine started for the answered request is stopped on MemServer and
			// then dropped from the map, so it does not keep running after its answer has arrived.
			// The handle has to be read from the dictionary before the entry is removed.
			MemServer.StopCoroutine(m_PacketCheckCoR[packetAsk]);
			m_PacketCheckCoR.Remove(packetAsk);
		}

		// Every received packet counts as a heartbeat, so the missed-heartbeat counter restarts at
		// zero.
		MemHeartBeatCount = 0;

		// Most cases follow one shape: decode, compare Result with SUCCESS, report a failure
		// through ErrorPopup or a fixed popup, and on success update state and close the loading
		// overlay. Ids with no case fall out of the switch, and only the bookkeeping above has any
		// effect for them.
		switch (packet)
		{
			case PACKET.C2G_RAID_REWARD_ACK:
				{
					// The body is decoded before the result is checked, so even a failed reply
					// must decode cleanly.
					C2G_RAID_REWARD_ACK ack = Recive<C2G_RAID_REWARD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// This failure path closes no loading overlay. It passes the code to
						// ErrorPopup and writes a FAIL line to the client console.
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// These logs only print the three reward codes. RaidRewardGet below
						// applies the reward data.
						Debug.Log("레이드 보상 받았다!!!");
						Debug.Log("데미지 보상 = " + ack.RewardCode_Damage);
						Debug.Log("참여 보상 = " + ack.RewardCode_Join);
						Debug.Log("발견 보상 = " + ack.RewardCode_Search);

						// The whole ack is passed to the raid manager, and the loading overlay is
						// closed only after that call returns.
						CSingleton<CRaidDataManager>.GetInst.RaidRewardGet(ack);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_RAID_BATTLEEND_ACK:
				{
					C2G_RAID_BATTLEEND_ACK ack = Recive<C2G_RAID_BATTLEEND_ACK>(packetParam);

					// The loading overlay is closed before the early returns below, so leaving the
					// raid scene or choosing to go back to the lobby does not leave it on screen.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					// If the player has already chosen to go back to the lobby, the battle-end
					// result is ignored. The overlay has already been closed at that point.
					if (CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn == eReturnLobby.GoLobby)
						return;

					// The casts to CFrameRaid further down depend on this scene check. Outside the
					// raid scene the result is dropped.
					if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() != eSceneID.Frame_Raid)
						return;

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						switch ((ERR_CODE)ack.Result)
						{
							// Losing to room or time-out conditions starts the loss flow with
							// argument 0. Every other error starts it with argument 1.
							case ERR_CODE.RAID_BATTLE_LOSE_ROOM:
							case ERR_CODE.RAID_BATTLE_LOSE_OUTTIME:
								(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).StartBattleLose(0);
								break;

							default:
								(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).StartBattleLose(1);
								break;
						}
					}
					else
					{
						// On success a marker is logged and the raid scene starts its reward flow.
						// The ack's fields are not read on this path.
						Debug.LogError("StartBattleReward");
						(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).StartBattleReward();
					}
				} break;

			case PACKET.C2G_USER_DATA_RAID_ACK:
				{
					C2G_USER_DATA_RAID_ACK ack = Recive<C2G_USER_DATA_RAID_ACK>(packetParam);

					// A null room list is skipped. Each room in a non-null list is passed to
					// UpdateRoomInfo in list order.
					if (ack.RoomInfoList != null)
					{
						foreach (SRaidRoomInfo rri in ack.RoomInfoList)
						{
							CSingleton<CRaidDataManager>.GetInst.UpdateRoomInfo(rri);
						}
					}
				} break;

			case PACKET.C2G_RAID_FIND_NTF:
				{
					C2G_RAID_FIND_NTF ack = Recive<C2G_RAID_FIND_NTF>(packetParam);

					// This notification is not checked for a result. Its single room is passed
					// straight to the UI update.
					CSingleton<CRaidDataManager>.GetInst.UpdateRoomInfoUI(ack.RaidRoomInfo);
				} break;

			case PACKET.C2G_RAID_BATTLEEND_NTF:
				{
					C2G_RAID_BATTLEEND_NTF ack = Recive<C2G_RAID_BATTLEEND_NTF>(packetParam);

					// The loss and popup are shown only when the player is in the raid scene and
					// watching the room this notification names.
					if (CSingleton<CFrameManager>.GetInst.GetNowScene() is CFrameRaid && CSingleton<CRaidDataManager>.GetInst.RoomPK == ack.RoomNum)
					{
						(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).StartBattleLose(1);
						// The popup is opened with Type_Ok and three strings from the string
						// table. It runs only when the scene and room number checks above both
						// pass.
						CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2141), CSingleton<CStringManager>.GetInst.GetString(836));
					}

					// The reward room data is stored whatever scene is active, so it stays
					// available after the player leaves the raid.
					CSingleton<CRaidDataManager>.GetInst.SetRaidRewardBossRoomData(ack.RoomNum, ack.EndTime);
				} break;

			case PACKET.C2G_RAID_BATTLESTART_ACK:
				{
					C2G_RAID_BATTLESTART_ACK ack = Recive<C2G_RAID_BATTLESTART_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// RaidBattleStart runs before the overlay closes, so battle setup happens
						// while the overlay is still showing.
						CSingleton<CRaidDataManager>.GetInst.RaidBattleStart();
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_RAID_SEARCH_DETAIL_ACK:
				{
					C2G_RAID_SEARCH_DETAIL_ACK ack = Recive<C2G_RAID_SEARCH_DETAIL_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The whole ack is passed to RaidBossRoomInfo, which reads the room
						// details from it. The overlay closes afterwards.
						CSingleton<CRaidDataManager>.GetInst.RaidBossRoomInfo(ack);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_RAID_SEARCH_ACK:
				{
					C2G_RAID_SEARCH_ACK ack = Recive<C2G_RAID_SEARCH_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The boss list is updated from the whole ack. A failure earlier in this
						// case returns without touching the list.
						CSingleton<CRaidDataManager>.GetInst.RaidBossListUpdate(ack);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_CARAT_ACCRUE_INIT_ACK:
				{
					C2G_CARAT_ACCRUE_INIT_ACK ack = Recive<C2G_CARAT_ACCRUE_INIT_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// Both carat-accrual values come straight from the server and replace the
						// local ones. They are not added to them.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.CashSavePoint = ack.Accrue;
						// Type from the init reply is stored as CaratReward. The reward reply
						// below also sets this field, from its Index.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.CaratReward = ack.Type;
					}
				} break;

			case PACKET.C2G_CARAT_ACCRUE_CHANGE_ACK:
				{
					C2G_CARAT_ACCRUE_CHANGE_ACK ack = Recive<C2G_CARAT_ACCRUE_CHANGE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// Only the accrued carat total is replaced here. CaratReward keeps the
						// value it had before.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.CashSavePoint = ack.AccrueCarat;

					}
				} break;

			case PACKET.C2G_CARAT_ACCRUE_REWARD_ACK:
				{
					C2G_CARAT_ACCRUE_REWARD_ACK ack = Recive<C2G_CARAT_ACCRUE_REWARD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The reward index is stored first, then mail is asked for again. After
						// that the accumulate-bonus window is refreshed if it is open.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.CaratReward = ack.Index;
						CSingleton<CMailManager>.GetInst.AskMailAnew();

						// The window is looked up by name and refreshed only while it is open. The
						// dictionary indexer requires the key to exist.
						if (INGUIWinMgr.GetInst.MemWinList["CGUIAccumulateBonusWin"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIAccumulateBonusWin"] as CGUIAccumulateBonusWin).ScrollUpdate();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_CARAT_PACK_BUY_ACK:
				{
					C2G_CARAT_PACK_BUY_ACK ack = Recive<C2G_CARAT_PACK_BUY_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The server's carat total replaces the local cash value.
						CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.Carat;
						// After a carat pack purchase, mail is refreshed before the purchase
						// window, and the window is refreshed only while it is open. The indexer
						// requires the window to be registered in MemWinList.
						CSingleton<CMailManager>.GetInst.AskMailAnew();

						if (INGUIWinMgr.GetInst.MemWinList["CGUICaratPurchaseWin"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUICaratPurchaseWin"] as CGUICaratPurchaseWin).ScrollUpdate();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			//X 용병 공성 응답 - 세부정보 보기
			case PACKET.C2G_SIEGE_SEARCH_DETAIL_ACK:
				{
					C2G_SIEGE_SEARCH_DETAIL_ACK ack = Recive<C2G_SIEGE_SEARCH_DETAIL_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The siege detail data is stored by the friend manager and shown in the
						// friend inventory window. CloseRunLoading is called once before that
						// window opens and again after it opens.
						CSingleton<CFriendManager>.GetInst.SiegeInfoDataSetting(ack);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						INGUIWinMgr.GetInst.OpenWindow("CGUIFriendInven", null);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			//X 공성전 보기
			case PACKET.C2G_SIEGE_RANKING_ACK:
				{
					C2G_SIEGE_RANKING_ACK ack = Recive<C2G_SIEGE_RANKING_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The ranking view is built from the whole ack before the overlay closes.
						CSingleton<CMatchData>.GetInst.MatchTopRankingView(ack);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				}
				break;


			case PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK:
				{
					C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK ack = Recive<C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The level-up event reward is applied and mail is refreshed. This case
						// does not close the loading overlay.
						CSingleton<CEventManager>.GetInst.EventType2Ack(ack);
						CSingleton<CMailManager>.GetInst.AskMailAnew();
					}

				} break;

			case PACKET.C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK:
				{
					C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK ack = Recive<C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The luna-piece event reward is applied the same way as the level-up
						// reward above, and it also leaves the overlay open.
						CSingleton<CEventManager>.GetInst.EventType1Ack(ack);
						CSingleton<CMailManager>.GetInst.AskMailAnew();
					}

				} break;

			case PACKET.C2G_PLAY_EVENT_UPDATE_ACK:
				{
					// The event update and load replies are not checked for a result. The whole
					// ack goes to the event manager, and then the overlay closes.
					C2G_PLAY_EVENT_UPDATE_ACK ack = Recive<C2G_PLAY_EVENT_UPDATE_ACK>(packetParam);
					CSingleton<CEventManager>.GetInst.EventDataUpdate(ack);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

				} break;

			case PACKET.C2G_PLAY_EVENT_LOAD_ACK:
				{
					C2G_PLAY_EVENT_LOAD_ACK ack = Recive<C2G_PLAY_EVENT_LOAD_ACK>(packetParam);
					CSingleton<CEventManager>.GetInst.EventDataLoad(ack);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

				} break;

			case PACKET.C2G_HELL_DUNGEON_INIT_ACK:
				{
					C2G_HELL_DUNGEON_INIT_ACK ack = Recive<C2G_HELL_DUNGEON_INIT_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// On success, cash, the next reset price and the reset count all take the
						// server's values.
						CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.ChangeCash;
						// These two values, the next reset price and the reset count, come from
						// the same reply that replaced the player's cash.
						CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney = ack.NextSpendCash;
						CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitCount = ack.HallInitCount;
						
						// This resets the clear count of every dungeon listed in each hell part
						// map that the player has already cleared. Each entry is read, changed and
						// written back; if SClearDungoen is a value type, the write-back is what
						// keeps the change.
						foreach (var item in CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData)
						{
							for (int i = 0; i < item.Value.PartMapInDungeonID.Count; ++i)
							{
								// The uint dungeon id is cast to int to match the key type of the
								// clear-data dictionary. Unchecked casting means ids above
								// int.MaxValue wrap to negative keys.
								uint mapLine = item.Value.PartMapInDungeonID[i];
								if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int)mapLine))
								{
									SClearDungoen getData = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)mapLine];
							
									getData.Clearcount = 0;
							
									CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)mapLine] = getData;
								}
							}
						}

						// The hell dungeon window is refreshed only while it is open, so the reset
						// counts show at once.
						if ((INGUIWinMgr.GetInst.MemWinList["CGUIHellDungoen"] as CGUIHellDungoen).MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIHellDungoen"] as CGUIHellDungoen).UpdateStageData();
						}

						// The overlay closes only on success. The failure branch returns before
						// reaching this call.
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			//X 용병 랜덤 레벨업 응답 - 용병 상세보기
			case PACKET.C2G_SOLDIER_RANDOMLEVELUP_ACK:
				{
					C2G_SOLDIER_RANDOMLEVELUP_ACK ack = Recive<C2G_SOLDIER_RANDOMLEVELUP_ACK>(packetParam);

					// The loading overlay is closed before the result check, so it closes on both
					// success and failure.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// Cash is replaced with the server's value before the soldier entry is
						// replaced.
						CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.ChangeCash;
						// The changed soldier is parsed from the server data and replaces the
						// local entry with the same soldier_pk.
						CSingleton<CSoldierDataManager>.GetInst.ChangeSoldier(ack.SoldierData.soldier_pk,
							CSingleton<CSoldierDataManager>.GetInst.ServerSoldierDataPasing(ack.SoldierData));

						// The result popup opens first and then the level-up popup is closed.
						INGUIWinMgr.GetInst.OpenWindow("CGUIRandomLevelupEndPopup", null);
						// The level-up popup is closed after the result popup has opened, so at
						// least one of the two windows is always on screen during the switch.
						INGUIWinMgr.GetInst.ClouseWindow("CNGUIRandomLevelupPopup");
					}
				} break;

			case PACKET.C2G_TR_KEYREWARD_REWARD_ACK:
				{
					// The key reward path reads the event's current ProgressCount and uses it as a
					// key into MemKeyRewardData, so that entry must exist when this reply arrives.
					C2G_TR_KEYREWARD_REWARD_ACK ack	= Recive<C2G_TR_KEYREWARD_REWARD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// The friend-area replies report failures through CFriendManager's
						// ErrorPopup instead of this class's own ErrorPopup.
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The popup reads the key reward entry for the current ProgressCount
						// before SetServerDataSelect applies the server's selection.
						INGUIWinMgr.GetInst.OpenWindow("CGUIOneBtValuePopup", 3, CSingleton<COtherXMLParser>.GetInst.MemKeyRewardData[CSingleton<CEventManager>.GetInst.ProgressCount].Key);
						CSingleton<CEventManager>.GetInst.SetServerDataSelect(ack.TR_KeyReward);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_FRIEND_REQUEST_CANCLE_ACK:
				{
					C2G_FRIEND_REQUEST_CANCLE_ACK ack = Recive<C2G_FRIEND_REQUEST_CANCLE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// On success a marker is logged before the cancelled request is removed.
						Debug.Log("친구 거절 제데로 들어오냐?");

						// The friend request is removed by the other user's PK that the server
						// returned.
						CSingleton<CFriendManager>.GetInst.GetRequestFriendList.Remove(ack.OtherUserPK);

						// MemWinList["CGUIFriendWindow"] is read before MemOpen is checked. The
						// friend window must therefore be registered even when it is closed.
						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).CancelFriendUpdate();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_FRIEND_HONOR_ACK:
				{
					C2G_FRIEND_HONOR_ACK ack = Recive<C2G_FRIEND_HONOR_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// On success the honor reply logs a marker, updates the friend's next
						// honor time and refreshes the friend tab if the window is open.
						Debug.Log("명예 응답 제데로 들어오냐?");

						// The indexer requires OtherUser_PK to already be in the friend list.
						CSingleton<CFriendManager>.GetInst.GetMyFriendList[ack.OtherUser_PK].FriendHonorTime = ack.NextTime;

						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).MyFriendTapReUpdate();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_FRIEND_SEARCH_DETAIL_ACK:
				{
					C2G_FRIEND_SEARCH_DETAIL_ACK ack = Recive<C2G_FRIEND_SEARCH_DETAIL_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The friend's detail data is stored before the inventory window opens, so
						// it is in place when the window is shown.
						CSingleton<CFriendManager>.GetInst.FriendInfoDataSetting(ack);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						INGUIWinMgr.GetInst.OpenWindow("CGUIFriendInven", null);
					}
				} break;

			case PACKET.C2G_FRIEND_HONOR_TYPE2_ACK:
				{
					C2G_FRIEND_HONOR_TYPE2_ACK ack = Recive<C2G_FRIEND_HONOR_TYPE2_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						Debug.Log("명예 응답 제데로 들어오냐?");

						// This uses the same friend-list key rule as the honor reply above. In
						// addition, the player's honor is replaced by the server's value.
						CSingleton<CFriendManager>.GetInst.GetMyFriendList[ack.OtherUser_PK].FriendHonorTime = ack.NextTime;

						// The player's honor total is replaced with the server's value, not added
						// to.
						CSingleton<CPlayerManager>.GetInst.PlayerHonor = ack.ChangeMyHonor;

						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).MyFriendTapReUpdate();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_FRIEND_SEARCH_RECOMMEND_ACK:
				{
					C2G_FRIEND_SEARCH_RECOMMEND_ACK ack = Recive<C2G_FRIEND_SEARCH_RECOMMEND_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The server's recommended list replaces the manager's data. If the window
						// is open, the recommend tab then reloads.
						CSingleton<CFriendManager>.GetInst.ReCommendFriendListServerDataSetting(ack.RecommendFriendList);

						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).RecommendServerLoad();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_FRIEND_SEARCH_ACK:
				{
					C2G_FRIEND_SEARCH_ACK ack = Recive<C2G_FRIEND_SEARCH_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A failed search gets a fixed "not found" style popup instead of the
						// generic error popup. The loading overlay is closed because this path
						// returns early.
						CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
							CSingleton<CStringManager>.GetInst.GetString(981), CSingleton<CStringManager>.GetInst.GetString(836));

						// A failed search is not passed to the generic error popup and writes
						// nothing to the console.
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
						return;
					}
					else
					{
						//  첫 패킷 응답
						CSingleton<CFriendManager>.GetInst.SerchFriendListServdrDataSetting(ack.RecommendFriend);

						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).SerchScrollUpdate();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_FRIEND_DELETE_ACK:
				{
					C2G_FRIEND_DELETE_ACK ack = Recive<C2G_FRIEND_DELETE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The friend tab is refreshed while the friend window is open, and the
						// delete count is stored inside the same check.
						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).MyFriendTapUpdate();

							CSingleton<CFriendManager>.GetInst.FriendDeleteCount = ack.DeleteCount;
						}

						// The overlay closes on success whether the friend window is open or not.
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_FRIEND_ACCEPT_ACK:
				{
					C2G_FRIEND_ACCEPT_ACK ack = Recive<C2G_FRIEND_ACCEPT_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// The failure path does not close the loading overlay. It reports the
						// code, refreshes the request tab if the window is open, and writes a
						// console line.
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);

						// A failed accept still refreshes the tab, so the request list reflects
						// the server's state.
						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).ChackTapUpdate();
						}

						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The accepted friend is added before the tab refresh, so the refreshed
						// tab includes the new entry.
						CSingleton<CFriendManager>.GetInst.MyFriendAdd(ack.AcceptFriend);

						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).ChackTapUpdate();
							// The navigation counter is increased by one per accepted friend, and
							// the badge is rechecked.
							CSingleton<CFriendManager>.GetInst.MyFriendNavi += 1;
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).NaviChack();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						// The achievement is reported whenever the list holds five or more friends
						// after an accept.
						if (CSingleton<CFriendManager>.GetInst.GetMyFriendList.Count >= 5)
						{
							// The achievement is reported with 1 and 1 as its last two arguments.
							// It is reported again on every later accept while the list has at
							// least five friends.
							CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2807), 1, 1);
						}
					}
				} break;

			case PACKET.C2G_FRIEND_REQUEST_ACK:
				{
					C2G_FRIEND_REQUEST_ACK ack = Recive<C2G_FRIEND_REQUEST_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// Both results refresh the search tab when the friend window is open. Only
						// the success path closes the overlay.
						CSingleton<CFriendManager>.GetInst.ErrorPopup((ERR_CODE)ack.Result);

						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).SerchTapUpdate();
						}
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).SerchTapUpdate();
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_ARENA_COOLTIME_INITIALIZATION_ACK:
				{
					C2G_ARENA_COOLTIME_INITIALIZATION_ACK ack = Recive<C2G_ARENA_COOLTIME_INITIALIZATION_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The arena cooldown reset applies the whole ack through SelectTimeInit
						// and then closes the overlay.
						CSingleton<CArenaDataManager>.GetInst.SelectTimeInit(ack);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_ARENA_ENTER_INITIALIZATION_ACK:
				{
					C2G_ARENA_ENTER_INITIALIZATION_ACK ack = Recive<C2G_ARENA_ENTER_INITIALIZATION_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The arena entry-count reset applies the whole ack through
						// SelectCountInit and then closes the overlay.
						CSingleton<CArenaDataManager>.GetInst.SelectCountInit(ack);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_ARENA_BATTLESTART_ACK:
				{
					C2G_ARENA_BATTLESTART_ACK ack = Recive<C2G_ARENA_BATTLESTART_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A soldier-related failure closes the attack formation window and shows
						// its own popup. Any other failure goes to the arena manager's error
						// handling.
						if (ack.Result == (int)ERR_CODE.MATCH_M_SOLDIER_FAIL)
						{
							// Both failure branches close the overlay first. The soldier failure
							// then closes the attack formation window before showing its popup.
							CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

							INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaFormationAttack");

							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(982),
								CSingleton<CStringManager>.GetInst.GetString(983), CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else
						{
							CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
							
							// ArenaBattleError takes no arguments, so the arena manager does not
							// receive the specific error code.
							CSingleton<CArenaDataManager>.GetInst.ArenaBattleError();
						}

						return;
					}
					else
					{
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						// The battle starts with the attack values the server returned.
						CSingleton<CArenaDataManager>.GetInst.ArenaBattleStart(ack.attack, ack.attackup);

						// The leaderboard gets 10 points per arena battle started.
						CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2779), 10);
					}
				} break;

			case PACKET.C2G_ARENA_BATTLERECORD_ACK:
				{
					C2G_ARENA_BATTLERECORD_ACK ack = Recive<C2G_ARENA_BATTLERECORD_ACK>(packetParam);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// Here the overlay closes before the battle records are stored from the
						// whole ack.
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						CSingleton<CArenaDataManager>.GetInst.BattleRecordSaveData(ack);
					}
				} break;

			case PACKET.C2G_ARENA_RANKING_ACK:
				{
					C2G_ARENA_RANKING_ACK ack = Recive<C2G_ARENA_RANKING_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						// The top ranking data is stored from the whole ack after the overlay
						// closes.
						CSingleton<CArenaDataManager>.GetInst.TopRankSaveData(ack);
					}
				} break;

			case PACKET.C2G_ARENA_BOARDCHANGE_ACK:
				{
					C2G_ARENA_BOARDCHANGE_ACK ack = Recive<C2G_ARENA_BOARDCHANGE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						// SaveDefFormationServer takes nothing from the ack, so only the success
						// result matters in this case.
						CSingleton<CArenaDataManager>.GetInst.SaveDefFormationServer();
					}
				} break;

			case PACKET.C2G_ARENA_FIND_ACK:
				{
					C2G_ARENA_FIND_ACK ack = Recive<C2G_ARENA_FIND_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

						// The opponent chosen by the server is stored from the whole ack through
						// SelectMatchUserData.
						CSingleton<CArenaDataManager>.GetInst.SelectMatchUserData(ack);
					}
				} break;

			case PACKET.C2G_ARENA_BATTLEEND_ACK:
				{
					C2G_ARENA_BATTLEEND_ACK ack = Recive<C2G_ARENA_BATTLEEND_ACK>(packetParam);

					if(ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// If ending the battle fails, the client reloads into the lobby instead of
						// showing a reward.
						CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load);
					}
					else
					{
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
						(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameArena).StartBattleReward(ack.AfterRank, ack.ChangeCash);
						// PlayerCash is replaced with the same ChangeCash value after the reward
						// flow has received it.
						CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.ChangeCash;
						// Finishing in rank 300 or better reports the achievement.
						if (ack.AfterRank <= 300)
						{
							CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2809), 1, 1);
						}
						CSingleton<CGooglePlayManager>.GetInst.GoogleEventQuset(CSingleton<CStringManager>.GetInst.GetString(2786));
						// The arena star count is set from the server after the achievement and
						// event have been reported.
						CSingleton<CStarDataManager>.GetInst.SetSatrCnt(eStarType.Arena, ack.Star_Count);
					}

				} break;

			case PACKET.C2G_SIEGE_MYDATA_ACK:
				{
					C2G_SIEGE_MYDATA_ACK ack = Recive<C2G_SIEGE_MYDATA_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The player's siege data is stored first, then OpenOrUpdate runs and the
						// overlay closes.
						CSingleton<CMatchData>.GetInst.MyDataUpdate(ack);
						CSingleton<CMatchData>.GetInst.OpenOrUpdate();

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SIEGE_SEND_ACK:
				{
					C2G_SIEGE_SEND_ACK ack = Recive<C2G_SIEGE_SEND_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						// The dispatch is recorded and OpenOrUpdate runs before the defence
						// formation window is closed.
						CSingleton<CMatchData>.GetInst.MatchSendStart(ack);
						CSingleton<CMatchData>.GetInst.OpenOrUpdate();

						INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationDefence");

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SIEGE_FINDBATTLE_ACK:
				{
					C2G_SIEGE_FINDBATTLE_ACK ack = Recive<C2G_SIEGE_FINDBATTLE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						Debug.Log("제데로 데이터 오냐?");
						// This logs the defender's name, so MatchUser_Defence must be non-null on
						// success.
						Debug.Log("데이터 = " + ack.MatchUser_Defence.User_Name);

						// The defender is converted into the match data, and
						// ChangeServerDataToClient runs before the duel popup is refreshed or
						// opened.
						CSingleton<CMatchData>.GetInst.SelectMatchConverter(ack.MatchUser_Defence);
						CSingleton<CMatchData>.GetInst.ChangeServerDataToClient();
						// If the duel info popup is already open, its data is refreshed in place.
						// Otherwise it is opened.
						if ((INGUIWinMgr.GetInst.MemPopupList["CGUIMatchDuelInfo"] as CGUIMatchDuelInfo).MemOpen)
						{
							(INGUIWinMgr.GetInst.MemPopupList["CGUIMatchDuelInfo"] as CGUIMatchDuelInfo).DuelUserDataSetting();
						}
						else
						{
							// MemPopupList["CGUIMatchDuelInfo"] is read before MemOpen, so the
							// popup must be registered even when it is closed.
							INGUIWinMgr.GetInst.OpenWindow("CGUIMatchDuelInfo", null);
						}

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SIEGE_COMPLETE_ACK:
				{
					C2G_SIEGE_COMPLETE_ACK ack = Recive<C2G_SIEGE_COMPLETE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						Debug.Log("제데로 완료 오냐?");

						// The completed match data is applied, OpenOrUpdate runs, and then the
						// completion popup opens.
						CSingleton<CMatchData>.GetInst.ComplateMatchSend(ack);

						CSingleton<CMatchData>.GetInst.OpenOrUpdate();
						INGUIWinMgr.GetInst.OpenWindow("CGUIMatchCompletePopup", null);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SIEGE_REPLCAE_ACK:
				{
					C2G_SIEGE_REPLCAE_ACK ack = Recive<C2G_SIEGE_REPLCAE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						Debug.Log("제데로 완료 오냐?");

						// The replacement defence formation is saved from the ack before the
						// formation window closes.
						CSingleton<CMatchData>.GetInst.ReDefFormationSave(ack);
						CSingleton<CMatchData>.GetInst.OpenOrUpdate();
						INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationDefence");

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SIEGE_CANCLE_ACK:
				{
					C2G_SIEGE_CANCLE_ACK ack = Recive<C2G_SIEGE_CANCLE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						Debug.Log("제데로 완료 오냐?");

						// The cancelled dispatch is applied from the ack, followed by
						// OpenOrUpdate.
						CSingleton<CMatchData>.GetInst.CancelSendMatch(ack);
						CSingleton<CMatchData>.GetInst.OpenOrUpdate();

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SIEGE_BATTLERECORD_ACK:
				{
					C2G_SIEGE_BATTLERECORD_ACK ack = Recive<C2G_SIEGE_BATTLERECORD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						return;
					}
					else
					{
						Debug.Log("공성기록 왔다!");

						// Only the record list from the ack is passed on.
						CSingleton<CMatchData>.GetInst.BattleRecordData(ack.SiegeBattleRecordDataList);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SIEGE_STARTBATTLE_ACK:
				{
					C2G_SIEGE_STARTBATTLE_ACK ack = Recive<C2G_SIEGE_STARTBATTLE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A stamina failure closes the attack formation window and shows a stamina
						// popup. Other failures use the generic error popup.
						if (ack.Result == (int)ERR_CODE.MATCH_STAAMINA_FAIL)
						{
							// The stamina branch does not write a console FAIL line. The else
							// branch writes one after ErrorPopup.
							CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
							INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationAttack");

							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(982),
							CSingleton<CStringManager>.GetInst.GetString(2190), CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
							MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						}
						return;
					}
					else
					{
						// A successful start loads the warfare scene and adds 10 leaderboard
						// points.
						CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Warfare>(eSceneID.Frame_Load);
						// The scene change to the warfare loader is requested before the overlay
						// closes.
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
						CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2780), 10);
					}
				} break;

			// 계정 로그인 응답
			case PACKET.C2G_ACCOUNT_LOGIN_ACK:
				{
					C2G_ACCOUNT_LOGIN_ACK ack = Recive<C2G_ACCOUNT_LOGIN_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A failed login writes to the console, reports the code, and clears
						// TryLogin on the title scene. The cast requires the current scene to be a
						// CFrameTitle, because no scene check guards it.
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);
						(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle).TryLogin = false;

						// Result 1 is also written to the error log.
						if (ack.Result == 1)
						{
							CLog.LogError("loginAck.Result = " + ack.Result);
						}
					}
					else
					{
						// The overlay closes on every successful login. The title branch below
						// closes it a second time.
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
						// The returning-user state is reset on every successful login, before the
						// scene-specific steps.
						CSingleton<CPlayerManager>.GetInst.ReturnNewStateReset();

						switch (CSingleton<CFrameManager>.GetInst.GetNowSceneID())
						{
							// A reconnect during battle asks for dungeon user data with argument 2
							// instead of the full user data.
							case eSceneID.Frame_Battle:
								SendDungeonUserDataReq(2);
								break;

							case eSceneID.Frame_Title:
								{
									// At the title screen the pending store login, logout and
									// purchase flags are cleared, so none of them carries over
									// into the new session.
									m_TryFenvirioLogout = false;
									m_TryFenvirioLogin = false;
									m_TryBuyCash = false;

									// The overlay is closed again here, for the title path only,
									// before the user-exists check.
									CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

									// UserExist 0 means no character exists yet, so the nickname
									// creation window replaces the login window.
									if (ack.UserExist == 0)
									{
										// This branch switches windows only while the scene is
										// still the title scene; otherwise the UserExist value has
										// no effect.
										if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Title)
										{
											INGUIWinMgr.GetInst.ClouseWindow("CNGUILogin");
											INGUIWinMgr.GetInst.OpenWindow("CNGUICreateNick", null);
										}
									}
									else
									{
										if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Title)
										{
											(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle).MemTitleState = eTitleState.DATA_SETTING;
										}
									}

									// The login state becomes Login_End only on the title path.
									MemLoginState = eLoginState.Login_End;
								} break;

							default:
								{
									// In other scenes, user data is requested again unless the tutorial
									// battle's own profile is in use (MemBattleTutorialEnd, set once
									// CTutorialPlayerData has loaded it). The search flag chooses between
									// the full request and the dungeon request with argument 4.
									if (CSingleton<CGUITutorialMgr>.GetInst.MemBattleTutorialEnd == false)
									{
										if (CSingleton<CMatchData>.GetInst.SerchUserDataChack == false)
										{
											SendUserDataReq();
										}
										else
										{
											SendDungeonUserDataReq(4);
										}
									}
								} break;
						}
					}
				} break;

			// 유저 생성 응답
			case PACKET.C2G_USER_CREATE_ACK:
				{
					// The create reply is decoded before the overlay is closed.
					C2G_USER_CREATE_ACK ack = Recive<C2G_USER_CREATE_ACK>(packetParam);

					// The loading overlay closes on both results of the create reply.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// On success the nickname window closes and the title scene moves to
						// DATA_SETTING, the same state that a login with an existing user reaches.
						// The cast requires a CFrameTitle scene.
						INGUIWinMgr.GetInst.ClouseWindow("CNGUICreateNick");

						(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle).MemTitleState = eTitleState.DATA_SETTING;
					}
				} break;

			//C2G_USER_DATA_ACK
			//C2G_USER_DATA_ACK1
			//C2G_USER_DATA_ACK2
			//C2G_USER_DATA_ACK3
			//C2G_USER_DATA_ACK4
			//C2G_USER_DATA_ACK5

			case PACKET.C2G_USER_DATA_ACK1:
				{
					// User data arrives in five parts. ACK1 must come first because it creates the
					// aggregate object that ACK2 to ACK5 write into. If ACK2 to ACK5 arrive
					// without it, they dereference null.
					C2G_USER_DATA_ACK1 ack = Recive<C2G_USER_DATA_ACK1>(packetParam);

					MemUserDataAck = new C2G_USER_DATA_ACK();

					// ACK1 fields are assigned one at a time. Any aggregate field not set here
					// keeps its default until a later part sets it.
					MemUserDataAck.AcceptFriendList = ack.AcceptFriendList;
					MemUserDataAck.AchievementList = ack.AchievementList;
					MemUserDataAck.ArenaDefenceData = ack.ArenaDefenceData;
					MemUserDataAck.DailyDungeonList = ack.DailyDungeonList;
					MemUserDataAck.DestinyTowerList = ack.DestinyTowerList;
					MemUserDataAck.DungeonDataList = ack.DungeonDataList;
					MemUserDataAck.GlobalSkill = ack.GlobalSkill;
					MemUserDataAck.ItemCollectionList = ack.ItemCollectionList;
					MemUserDataAck.KeyDataList = ack.KeyDataList;
					MemUserDataAck.MailBoxDataList = ack.MailBoxDataList;
					MemUserDataAck.RequestFriendList = ack.RequestFriendList;
					// The overall result of the whole sequence comes from ACK1 alone, and ACK5
					// checks it.
					MemUserDataAck.Result = ack.Result;
					// ServerTime from ACK1 is only kept in the aggregate. This case does not pass
					// it to the time manager.
					MemUserDataAck.ServerTime = ack.ServerTime;
					MemUserDataAck.Siege_MatchCount = ack.Siege_MatchCount;
					MemUserDataAck.SiegeDefenceData = ack.SiegeDefenceData;
					MemUserDataAck.SoldierCollectionList = ack.SoldierCollectionList;
					MemUserDataAck.UserData = ack.UserData;
				} break;

			case PACKET.C2G_USER_DATA_ACK2:
				{
					C2G_USER_DATA_ACK2 ack = Recive<C2G_USER_DATA_ACK2>(packetParam);

					// ACK2 fills the arena, friend, shop, siege, star, hell-reset,
					// experience-package and carat fields of the aggregate created by ACK1.
					MemUserDataAck.Arena_AtkCount		= ack.Arena_AtkCount;
					MemUserDataAck.Arena_AtkStartTime	= ack.Arena_AtkStartTime;
					MemUserDataAck.Arena_MatchCount		= ack.Arena_MatchCount;
					MemUserDataAck.DeleteCount			= ack.DeleteCount;
					MemUserDataAck.Friend_Count			= ack.Friend_Count;
					MemUserDataAck.Friend_Request_Count = ack.Friend_Request_Count;
					MemUserDataAck.MonthPaymentDay		= ack.MonthPaymentDay;
					MemUserDataAck.NextDefaultTime		= ack.NextDefaultTime;
					MemUserDataAck.PanterData			= ack.PanterData;
					MemUserDataAck.RecommendFriendList	= ack.RecommendFriendList;
					MemUserDataAck.ShopList				= ack.ShopList;
					MemUserDataAck.ShopTimeBuy			= ack.ShopTimeBuy;
					MemUserDataAck.SiegeAtkWeaponList	= ack.SiegeAtkWeaponList;
					MemUserDataAck.SiegeDefWeaponList	= ack.SiegeDefWeaponList;
					MemUserDataAck.SiegeSendData		= ack.SiegeSendData;
					MemUserDataAck.StarConditionList	= ack.StarConditionList;
					MemUserDataAck.StarData				= ack.StarData;
					MemUserDataAck.StarInitTime			= ack.StarInitTime;
					MemUserDataAck.TR_AccessTime		= ack.TR_AccessTime;
					MemUserDataAck.Tr_KeyReward			= ack.Tr_KeyReward;

					MemUserDataAck.HellInitSpend		= ack.HellInitSpend;
					MemUserDataAck.HellInitCount		= ack.HellInitCount;
					MemUserDataAck.ExpPortionEndTime	= ack.ExpPortionEndTime;
					MemUserDataAck.CaratAccrue			= ack.CaratAccrue;
					// The decoded CaratReward is stored under the aggregate's Carat_Reward field.
					MemUserDataAck.Carat_Reward			= ack.CaratReward;
					MemUserDataAck.EXPPackageCount		= ack.EXPPackageCount;
					MemUserDataAck.NextSiegeTime		= ack.NextSiegeTime;
					MemUserDataAck.SiegeMyData			= ack.SiegeMyData;
				} break;

			case PACKET.C2G_USER_DATA_ACK3:
				{
					C2G_USER_DATA_ACK3 ack = Recive<C2G_USER_DATA_ACK3>(packetParam);

					// ACK3 carries only the soldier list.
					MemUserDataAck.SoldierDataList = ack.SoldierDataList;
				} break;

			case PACKET.C2G_USER_DATA_ACK4:
				{
					C2G_USER_DATA_ACK4 ack = Recive<C2G_USER_DATA_ACK4>(packetParam);

					// ACK4 carries the item and material item lists.
					MemUserDataAck.ItemDataList = ack.ItemDataList;
					MemUserDataAck.MaterialItemDataList = ack.MaterialItemDataList;
				} break;

			// ACK5 is the only part that acts on the assembled data. ACK1 to ACK4 only store
			// fields, so their order matters only in that ACK1 must come first.
			case PACKET.C2G_USER_DATA_ACK5:
				{
					// Chat is cleared before the assembled user data is applied.
					CSingleton<CChatManager>.GetInst.AllClearChat(true);

					// Chat is cleared before decoding, so it has already been cleared even if this
					// part fails to decode.
					C2G_USER_DATA_ACK5 ack = Recive<C2G_USER_DATA_ACK5>(packetParam);

					// ACK5 adds quests and guild data, which completes the aggregate before it is
					// applied.
					MemUserDataAck.QuestList = ack.QuestList;
					MemUserDataAck.GuildInfo = ack.GuildInfo;
					MemUserDataAck.GuildMemberList = ack.GuildMemberList;
					MemUserDataAck.RequestGuildList = ack.RequestGuildList;

					// A failed ACK1 result is reported only here, after all five parts have
					// arrived.
					if (MemUserDataAck.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)MemUserDataAck.Result, ConsolWriteType.FAIL);
						// A failed sequence reports the ACK1 code. The player data is not applied,
						// and the login state is left unchanged.
						ErrorPopup((ERR_CODE)MemUserDataAck.Result);
					}
					else
					{
						// Player data is applied before the formation setup, because the formation
						// is built from the soldiers just loaded.
						CSingleton<CPlayerManager>.GetInst.SetPlayerData(MemUserDataAck);
						CSingleton<CSoldierDataManager>.GetInst.FirstSettingDungeonFormation();

						// The console line confirms that the assembled user data has been applied.
						MemServer.GetClient.SendDisplay("### 유저 데이터 셋팅 완료###", ConsolWriteType.ANSWER);

						// The connection counts as fully connected only after a successful data
						// load.
						MemLoginState = eLoginState.Connect;

						// These steps run only when this load finishes a reconnect.
						if (MemReconnectReq)
						{
							// The formation slot is logged so the reconnect path can be traced.
							Debug.Log("재접속 dungeondatamgr formation = " + CSingleton<DungeonDataMgr>.GetInst.FormationSlot);

							// The reconnect flag is cleared, so a later data load is not treated
							// as a reconnect. Dungeon entry sends are allowed again.
							MemReconnectReq = false;
							MemDunEnterSendable = true;

							// The panther manager is allowed to send its refresh again after the
							// reconnect.
							CSingleton<PantherManager>.GetInst.m_CanSendRefresh = true;

							// The keys are copied into a list first, because removing entries
							// while enumerating a Dictionary throws.
							foreach (PACKET key in new List<PACKET>(MemDisconnectCheck.Keys))
							{
								// Requests that settle battles, clears or dungeon entry are sent
								// again through SendFailToGetAckReq. All other pending requests
								// are dropped without a retry.
								if (key == PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ ||
									key == PACKET.C2G_ARENA_BATTLEEND_REQ ||
									key == PACKET.C2G_RAID_BATTLEEND_REQ ||
									key == PACKET.C2G_DUNGEON_ENTER_REQ ||
									key == PACKET.C2G_ARENA_BATTLESTART_REQ ||
									key == PACKET.C2G_DESTINYTOWER_CLEAR_REQ)
								{
									// SendFailToGetAckReq receives the stored value for the key.
									// The entry is not removed in this branch, so the request
									// stays tracked.
									SendFailToGetAckReq(MemDisconnectCheck[key]);
								}
								else
								{
									MemDisconnectCheck.Remove(key);
								}
							}

							// Open windows and popups are closed only when the tutorial check
							// passes.
							if (CSingleton<CExitManager>.GetInst.CheckTutorial())
							{
								// Both closing calls use names that ClouseWindow is given; they
								// run only when CheckTutorial returns true.
								INGUIWinMgr.GetInst.ClouseWindow("WindowAllClose");
								INGUIWinMgr.GetInst.ClouseWindow("PopupAllClose");
							}

							// A pending town-out reservation is dropped when a reconnect finishes.
							if (m_ReserveTownOut)
								m_ReserveTownOut = false;

							// If the reconnect happened in the town scene, the client reloads into
							// the lobby.
							if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Town_0)
							{
								CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load);
							}
						}
					}

					// The aggregate is cleared on both success and failure, so the next ACK1
					// starts a new sequence.
					MemUserDataAck = null;
				} break;

			//YC2G_ITEM_ADVANCE_ACK
			case PACKET.C2G_ITEM_ADVANCE_ACK:
				{
					// Item promotion decodes the reply, closes the overlay, and logs a marker
					// before the result is checked.
					C2G_ITEM_ADVANCE_ACK ack = Recive<C2G_ITEM_ADVANCE_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					Debug.Log("HiHi2222");
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						Debug.Log("ack.Result = " + ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						// A failed promotion writes to the console and reports the code. No
						// inventory, gold or window state changes.
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						Debug.Log("HiHi3333");
						// The promoted item from the server is parsed into a client CItem first.
						// Its EquipPk and EquipPart decide below which store it goes into.
						CItem itemData = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ChangeItem);

						// The material PK and the remaining count from the server drive the stone
						// stack update below.
						long materialItemPK = ack.MaterialItemPK;
						int materialCount = ack.MaterialItemCount;

						// The BaseItem cast to CEquipItem gives null if the item is not equipment.
						CEquipItem equipItem = itemData.BaseItem as CEquipItem;
						// The stone stack is looked up by its PK. Depending on the count, the
						// branch below either updates or deletes the object found here.
						CItem nowEquipStoneData = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(materialItemPK);

						Debug.Log("Promotion_MaterialItemCount : " + materialCount);
						// A material count of 0 means the stone stack is used up, so it is
						// deleted. Any other count replaces the stack's count.
						if (materialCount != 0)
						{
							// This line requires the stone to be in the inventory. Only the
							// zero-count branch checks for null.
							nowEquipStoneData.ItemCount = materialCount;
							// The same stone object is passed back to AddNewStoneItem carrying its
							// new count.
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(nowEquipStoneData);
						}
						else
						{
							Debug.Log("material : " + nowEquipStoneData);
							if (nowEquipStoneData != null)
							{
								CSingleton<CItemInventoryDataMgr>.GetInst.DeleteStoneItem(nowEquipStoneData.ItemPk);
							}
						}

						Debug.Log("PromotionData.EquipPk : " + itemData.EquipPk);
						// A non-zero EquipPk means the item is worn by that soldier, so it goes
						// into the equipped store. Otherwise it goes into the main inventory.
						if (itemData.EquipPk != 0)
						{
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewEquipItem(itemData, itemData.EquipPk, (byte)itemData.EquipPart, itemData.NewItem);
						}
						else
						{
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(itemData, itemData.NewItem);
						}

						// Gold is replaced with the server's remaining amount.
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;

						if ((INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).CompleteAck(eItemUpgradeTab.Promotion, (int)ack.ChangeItem.item_pk);
						}

						// The promotion achievement is reported with 1 and 10 as its last two
						// arguments on every successful promotion.
						CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2813), 1, 10);
					}
				} break;

			//YC2G_ITEM_ENCHANT_ACK
			case PACKET.C2G_ITEM_ENCHANT_ACK:
				{
					C2G_ITEM_ENCHANT_ACK ack = Recive<C2G_ITEM_ENCHANT_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// getExp starts at 0, so an empty delete list reports 0 points to the
						// leaderboard.
						int getExp = 0;

						// Each material's experience is read before the item is deleted, because
						// the lookup needs the item to still exist. Every PK in the list must be
						// in the inventory.
						for (int i = 0; i < ack.DeleteItemPKList.Count; ++i)
						{
							getExp += (int)CSingleton<CItemInventoryDataMgr>.GetInst.GetItem(ack.DeleteItemPKList[i]).BaseItem.MaterialExp;
							CSingleton<CItemInventoryDataMgr>.GetInst.DeleteItem(ack.DeleteItemPKList[i]);
						}

						// The leaderboard gets the total experience fed in. For example, three
						// materials worth 100 each add 300.
						CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2783), getExp);

						// The enchanted item is parsed from the server data after the materials
						// are gone, and then stored by the EquipPk rule.
						CItem resultItem = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ItemData);

						// The enchanted item goes back to the equipped store or the main inventory
						// by the same EquipPk rule.
						if (resultItem.EquipPk != 0)
						{
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewEquipItem(resultItem, resultItem.EquipPk, (byte)resultItem.EquipPart, resultItem.NewItem);
						}
						else
						{
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(resultItem, resultItem.NewItem);
						}

						// Gold is replaced with the server's remaining amount after the item is
						// stored.
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;

						if ((INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).CompleteAck(eItemUpgradeTab.Strengthen, 0);
						}

						CSingleton<CGooglePlayManager>.GetInst.GoogleEventQuset(CSingleton<CStringManager>.GetInst.GetString(2792));
					}
				} break;

			//YC2G_ITEM_SALE_ACK
			case PACKET.C2G_ITEM_SALE_ACK:
				{
					C2G_ITEM_SALE_ACK ack = Recive<C2G_ITEM_SALE_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The whole sale ack goes to the main inventory window. The overlay was
						// already closed before the result check.
						CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemSale_Ack(ack);
					}
				} break;

			//YC2G_ITEM_PRODUCE_ACK
			case PACKET.C2G_ITEM_PRODUCE_ACK:
				{
					C2G_ITEM_PRODUCE_ACK ack = Recive<C2G_ITEM_PRODUCE_ACK>(packetParam);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
					}
					else
					{
						// On success the produced item is added from the whole ack. The overlay
						// closes after either branch.
						CSingleton<CItemInventoryDataMgr>.GetInst.ItemProduceAdd(ack);
					}
					// The loading overlay closes after both results.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
				} break;

			// 캐릭터 리더 변경 응답
			case PACKET.C2G_SOLDIER_CHANGELEADER_ACK:
				{
					C2G_SOLDIER_CHANGELEADER_ACK ack = Recive<C2G_SOLDIER_CHANGELEADER_ACK>(packetParam);

					// A failed leader change only logs. The loading overlay stays until another
					// path closes it.
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
					}
					else
					{
						MemServer.GetClient.SendDisplay("### 리더 용병 변경 완료 ###", ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("leadersoldierpk : " + ack.SoldierPK, ConsolWriteType.ANSWER);

						// The leader change is applied by soldier PK to the main inventory data,
						// and only then does the overlay close.
						CSingleton<CSoldierDataManager>.GetInst.MainInvenChangeLeader(ack.SoldierPK);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_BOARD_LEVELUP_ACK:
				{
					Debug.Log("C2G_BOARD_LEVELUP_ACK");
					// The loading overlay is closed before decoding, so it closes whatever the
					// result.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					C2G_BOARD_LEVELUP_ACK ack = Recive<C2G_BOARD_LEVELUP_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
					}
					else
					{
						// The formation level-up is applied from the whole ack. A failure writes
						// only a console line.
						CSingleton<CSoldierDataManager>.GetInst.FomationLevelUpDate(ack);
					}
				} break;

			case PACKET.C2G_SOLDIER_ENCHANT_ACK:
				{
					C2G_SOLDIER_ENCHANT_ACK ack = Recive<C2G_SOLDIER_ENCHANT_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);

						// On every soldier upgrade failure, the upgrade popup is closed and the
						// upgrade window's blocking panel is removed, so the window takes input
						// again.
						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");
						(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(false);
					}
					else
					{
						// These console lines echo the upgraded soldier's fields and every deleted
						// soldier and equipment PK. They change no game state.
						MemServer.GetClient.SendDisplay("### 용병 강화 완료 ###", ConsolWriteType.ANSWER);

						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_pk : " + ack.SoldierData.soldier_pk, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_code : " + ack.SoldierData.soldier_code, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].level : " + ack.SoldierData.level, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].exp : " + ack.SoldierData.exp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchant : " + ack.SoldierData.enchant, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchantexp : " + ack.SoldierData.enchantexp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].transcend : " + ack.SoldierData.transcend, ConsolWriteType.ANSWER);

						for (int j = 0; j < ack.DeleteSoldierDataList.Count; j++)
						{
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteSoldierPK : " + ack.DeleteSoldierDataList[j].DeleteSoldierPK, ConsolWriteType.ANSWER);
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteEquipItemPK : " + ack.DeleteSoldierDataList[j].DeleteEquipItemPK, ConsolWriteType.ANSWER);
						}

						// The upgrade popup closes before the enchant result is applied.
						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");

						// The enchant result is applied before gold is replaced by the server's
						// value.
						CSingleton<CInventory_Packet>.GetInst.ReceiveEnchant(ack);
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			//C2G_KEY_LOAD_ACK
			case PACKET.C2G_KEY_LOAD_ACK:
				{
					C2G_KEY_LOAD_ACK ack = Recive<C2G_KEY_LOAD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A failed key load only writes to the console. No popup is shown and the
						// overlay is not closed.
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
					}
					else
					{
						CSingleton<CPlayerManager>.GetInst.SetKeyData(ack.KeyData);
						// Server time is resynced from the key reply, so key timers count from the
						// server clock.
						CSingleton<CTimeManager>.GetInst.SetServerTime(ack.ServerTime.Ticks);
						
						// After the key data and server time are stored, the top bar's key and
						// siege-key displays and the summon manager's key purchase handling are
						// refreshed.
						CSingleton<CTopBarManager>.GetInst.KeyUpdate();
						CSingleton<CTopBarManager>.GetInst.SiegeKeyUpdate();
						CSingleton<CGUISummonMgr>.GetInst.KeyBuyAck();
						MemServer.GetClient.SendDisplay("## 열쇠 받음", ConsolWriteType.ANSWER);
					}
				} break;

			case PACKET.C2G_SOLDIER_EVOLUTION_ACK:
				{
					C2G_SOLDIER_EVOLUTION_ACK ack = Recive<C2G_SOLDIER_EVOLUTION_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");
						(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(false);
					}
					else
					{
						MemServer.GetClient.SendDisplay("### 용병 진화 완료 ###", ConsolWriteType.ANSWER);

						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_pk : " + ack.SoldierData.soldier_pk, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_code : " + ack.SoldierData.soldier_code, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].level : " + ack.SoldierData.level, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].exp : " + ack.SoldierData.exp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchant : " + ack.SoldierData.enchant, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchantexp : " + ack.SoldierData.enchantexp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].transcend : " + ack.SoldierData.transcend, ConsolWriteType.ANSWER);

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");

						// Unlike the enchant reply, evolution replaces gold before
						// ReceiveEvolution runs.
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;
						CSingleton<CInventory_Packet>.GetInst.ReceiveEvolution(ack);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SOLDIER_WAKEUP_ACK:
				{
					C2G_SOLDIER_WAKEUP_ACK ack = Recive<C2G_SOLDIER_WAKEUP_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");
						(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(false);
					}
					else
					{
						MemServer.GetClient.SendDisplay("### 용병 각성 완료 ###", ConsolWriteType.ANSWER);

						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_pk : " + ack.SoldierData.soldier_pk, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_code : " + ack.SoldierData.soldier_code, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].level : " + ack.SoldierData.level, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].exp : " + ack.SoldierData.exp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchant : " + ack.SoldierData.enchant, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchantexp : " + ack.SoldierData.enchantexp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].transcend : " + ack.SoldierData.transcend, ConsolWriteType.ANSWER);

						for (int j = 0; j < ack.SendDeleteSoldierDataList.Count; j++)
						{
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteSoldierPK : " + ack.SendDeleteSoldierDataList[j].DeleteSoldierPK, ConsolWriteType.ANSWER);
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteEquipItemPK : " + ack.SendDeleteSoldierDataList[j].DeleteEquipItemPK, ConsolWriteType.ANSWER);
						}

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");

						// Awakening applies the result and then replaces gold, in the same order
						// as the enchant reply.
						CSingleton<CInventory_Packet>.GetInst.ReceiveWakeup(ack);
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SOLDIER_TRANSCEND_ACK:
				{
					C2G_SOLDIER_TRANSCEND_ACK ack = Recive<C2G_SOLDIER_TRANSCEND_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");
						(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(false);
					}
					else
					{
						MemServer.GetClient.SendDisplay("### 용병 초월 완료 ###", ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_pk : " + ack.SoldierData.soldier_pk, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_code : " + ack.SoldierData.soldier_code, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].level : " + ack.SoldierData.level, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].exp : " + ack.SoldierData.exp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchant : " + ack.SoldierData.enchant, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchantexp : " + ack.SoldierData.enchantexp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].transcend : " + ack.SoldierData.transcend, ConsolWriteType.ANSWER);

						for (int j = 0; j < ack.DeleteSoldierDataList.Count; j++)
						{
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteSoldierPK : " + ack.DeleteSoldierDataList[j].DeleteSoldierPK, ConsolWriteType.ANSWER);
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteEquipItemPK : " + ack.DeleteSoldierDataList[j].DeleteEquipItemPK, ConsolWriteType.ANSWER);
						}

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");

						// Transcendence applies the result and then replaces gold, in the same
						// order as the enchant reply.
						CSingleton<CInventory_Packet>.GetInst.ReceiveTranscend(ack);
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SOLDIER_TRANSCEND_TYPE2_ACK:
				{
					C2G_SOLDIER_TRANSCEND_TYPE2_ACK ack = Recive<C2G_SOLDIER_TRANSCEND_TYPE2_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");
						(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(false);
					}
					else
					{
						// This transcend variant echoes only the deleted soldiers. No upgraded
						// soldier fields are written to the console.
						MemServer.GetClient.SendDisplay("### 용병 초월 완료 ###", ConsolWriteType.ANSWER);

						for (int j = 0; j < ack.DeleteSoldierDataList.Count; j++)
						{
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteSoldierPK : " + ack.DeleteSoldierDataList[j].DeleteSoldierPK, ConsolWriteType.ANSWER);
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteEquipItemPK : " + ack.DeleteSoldierDataList[j].DeleteEquipItemPK, ConsolWriteType.ANSWER);
						}

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");

						CSingleton<CInventory_Packet>.GetInst.ReceiveTranscend2(ack);
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SOLDIER_COMBINE_ACK:
				{
					C2G_SOLDIER_COMBINE_ACK ack = Recive<C2G_SOLDIER_COMBINE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
						ErrorPopup((ERR_CODE)ack.Result);

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");
						(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(false);
					}
					else
					{
						MemServer.GetClient.SendDisplay("### 용병 합성 완료 ###", ConsolWriteType.ANSWER);

						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_pk : " + ack.SoldierData.soldier_pk, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].soldier_code : " + ack.SoldierData.soldier_code, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].level : " + ack.SoldierData.level, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].exp : " + ack.SoldierData.exp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchant : " + ack.SoldierData.enchant, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].enchantexp : " + ack.SoldierData.enchantexp, ConsolWriteType.ANSWER);
						MemServer.GetClient.SendDisplay("SoldierDataList[i].transcend : " + ack.SoldierData.transcend, ConsolWriteType.ANSWER);

						for (int j = 0; j < ack.DeleteSoldierDataList.Count; j++)
						{
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteSoldierPK : " + ack.DeleteSoldierDataList[j].DeleteSoldierPK, ConsolWriteType.ANSWER);
							MemServer.GetClient.SendDisplay("DeleteSoldierDataList[i].DeleteEquipItemPK : " + ack.DeleteSoldierDataList[j].DeleteEquipItemPK, ConsolWriteType.ANSWER);
						}

						INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");

						// Combining applies the result and then replaces gold, in the same order
						// as the enchant reply.
						CSingleton<CInventory_Packet>.GetInst.ReceiveCombine(ack);
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_ITEM_EQUIP_ACK:
				{
					C2G_ITEM_EQUIP_ACK ack = Recive<C2G_ITEM_EQUIP_ACK>(packetParam);

					// The overlay closes before the result check. A failure only reports the code.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Each equip case moves the same CItem object between the main inventory
						// and the equipped store, so the object read first is the one stored
						// afterwards.
						MemServer.GetClient.SendDisplay("### 아이템 장착,탈착 완료 ###", ConsolWriteType.ANSWER);

						// ResultType 1 equips an item from the inventory. ResultType 2 equips one
						// and removes the item it replaces, DeleteItemPK, from the soldier. Any
						// other value unequips.
						if (ack.ResultType == 1)
						{
							// The item is read before it is deleted, so the same object can move
							// into the equipped store.
							CItem data = CSingleton<CItemInventoryDataMgr>.GetInst.GetItem(ack.ChangeItemPK);
							// The item is removed from the main inventory and stored under the
							// soldier's PK in the EquipType slot.
							CSingleton<CItemInventoryDataMgr>.GetInst.DeleteItem(ack.ChangeItemPK);
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewEquipItem(data, ack.SoldierPK, (byte)ack.EquipType);
							CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemEquip_UI_Update();
						}
						else if (ack.ResultType == 2)
						{
							// ResultType 2 repeats the ResultType 1 steps and then removes
							// DeleteItemPK from the same soldier.
							CItem data = CSingleton<CItemInventoryDataMgr>.GetInst.GetItem(ack.ChangeItemPK);
							CSingleton<CItemInventoryDataMgr>.GetInst.DeleteItem(ack.ChangeItemPK);
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewEquipItem(data, ack.SoldierPK, (byte)ack.EquipType);
							CSingleton<CItemInventoryDataMgr>.GetInst.DeleteEquipItem(ack.SoldierPK, ack.DeleteItemPK);
							CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemEquip_UI_Update();
						}
						else
						{
							// The equipped copy is found by item PK and soldier PK. This same
							// object is then cleared and moved back to the main inventory.
							CItem data = CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipItemData(ack.ChangeItemPK, ack.SoldierPK);
							// Clearing the equip fields marks the item as unequipped before it
							// goes back into the main inventory.
							data.EquipPart = 0;
							data.EquipPk = 0;

							CSingleton<CItemInventoryDataMgr>.GetInst.DeleteEquipItem(ack.SoldierPK, ack.ChangeItemPK);
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(data);
							CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemUnEquip_UI_Update();
							// Unequipping applies a cash change from the server, and the top menu
							// is refreshed to show it.
							CSingleton<CPlayerManager>.GetInst.ChangeCash(ack.ChangeCash);
							CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().TopMenuStting();
						}

						// Every successful equip reply writes its type and both PKs to the
						// console.
						MemServer.GetClient.SendDisplay("type : " + ack.ResultType + " ChangeItemPK : " + ack.ChangeItemPK + " DeleteItemPK = " + ack.DeleteItemPK, ConsolWriteType.ANSWER);
					}
				} break;

			// 던전 입장 응답
			case PACKET.C2G_DUNGEON_ENTER_ACK:
				{
					// Entering is allowed again before the result is read, so a failed entry does
					// not block the next attempt.
					MemDunEnterSendable = true;
					// The reply is decoded only after the send flag has been reset.
					C2G_DUNGEON_ENTER_ACK ack = Recive<C2G_DUNGEON_ENTER_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						// A failed entry shows the error and reloads into the lobby.
						CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load);
					}
					else
					{

						// A null friend item list is skipped. Each friend item is parsed from the
						// server data before it is stored.
						if (ack.FriendItemList != null)
						{
							foreach (SItemData newItem in ack.FriendItemList)
							{
								CItem itemData = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(newItem);
								
								// Friend items are stored with an owner of -1 instead of one of
								// the player's soldiers.
								CSingleton<CItemInventoryDataMgr>.GetInst.AddNewEquipItem(itemData, -1, (byte)newItem.equiped_type);
							}
						}

						// The dungeon reward data is stored from the whole ack before the overlay
						// closes.
						CSingleton<DungeonDataMgr>.GetInst.SetDungeonRewardData(ack);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_SERVER_TIME_ACK:
				{
					C2G_SERVER_TIME_ACK ack = Recive<C2G_SERVER_TIME_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A failed time request writes only to the console. The overlay stays open
						// and the clock is left as it was.
						MemServer.GetClient.SendDisplay("Failed :" + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
					}
					else
					{
						// DateTime.Ticks counts 100-nanosecond intervals since the start of year
						// one, and that value is passed to the time manager.
						CSingleton<CTimeManager>.GetInst.SetServerTime(ack.CurrentServerTime.Ticks);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}

				} break;

			case PACKET.C2G_MAILBOX_LOAD_ACK:
				{
					C2G_MAILBOX_LOAD_ACK ack = Recive<C2G_MAILBOX_LOAD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// MAIL_NONE means an empty mailbox. It is recorded as loaded instead of
						// being shown as an error.
						if (ack.Result == (int)ERR_CODE.MAIL_NONE)
						{
							CSingleton<CMailManager>.GetInst.MemSetMaillData = true;
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						// The loaded mail is stored before the clock is resynced.
						CSingleton<CMailManager>.GetInst.SetLoadAck(ack);

						// Mail loading also resyncs server time.
						CSingleton<CTimeManager>.GetInst.SetServerTime(ack.ServerTime.Ticks);
					}
				} break;

			case PACKET.C2G_DESINTY_TOWER_ENTER_ACK:
				{
					// As with dungeon entry, entering is allowed again before the result is
					// checked.
					MemDunEnterSendable = true;

					C2G_DESINTY_TOWER_ENTER_ACK ack = Recive<C2G_DESINTY_TOWER_ENTER_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A failed tower entry reports the code and leaves the overlay open.
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The tower entry data is stored from the whole ack, and then the overlay
						// closes.
						CSingleton<DungeonDataMgr>.GetInst.SetDestinyTowerEnterData(ack);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_DESTINYTOWER_CLEAR_ACK:
				{
					C2G_DESTINYTOWER_CLEAR_ACK ack = Recive<C2G_DESTINYTOWER_CLEAR_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A failed tower clear reloads into the lobby.
						CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load);
					}
					else
					{
						// The tower result is applied to the player data before the achievement
						// and leaderboard reports.
						CSingleton<CPlayerManager>.GetInst.SetDestinyTowerAck(ack);

						// This reports the achievement for any clear at user level 15 or higher.
						if (ack.UserLevel >= 15)
						{
							CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2810), 1, 1);
						}

						// Every successful tower clear adds 10 points to the same leaderboard key
						// that dungeon clears use, and then reports an event.
						CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2778), 10);
						CSingleton<CGooglePlayManager>.GetInst.GoogleEventQuset(CSingleton<CStringManager>.GetInst.GetString(2788));
					}
				} break;

			// 던전 클리어 응답
			case PACKET.C2G_REWARD_DUNGEON_CLEAR_ACK:
				{
					C2G_REWARD_DUNGEON_CLEAR_ACK ack = Recive<C2G_REWARD_DUNGEON_CLEAR_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A failed dungeon clear only reports the code. Gold, level, soldiers,
						// items and clear records stay as they were.
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The gold gained is worked out before local gold is replaced. For
						// example, 1,500 from the server minus 1,200 held gives 300 points.
						CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2781), ack.RewardGold - CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold);

						// Gold is replaced only after the gain has been reported.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold = ack.RewardGold;

						// Slots 0 and 1 hold the two daily dungeon clear counts.
						CSingleton<CWeekDungeonMngr>.GetInst.MemClearCnt[0] = ack.DailyDungeon.A_dungeon_clearcount;
						CSingleton<CWeekDungeonMngr>.GetInst.MemClearCnt[1] = ack.DailyDungeon.B_dungeon_clearcount;

						// The level event fires only on the clear that moves the player from below
						// 14 to exactly 14. For example, 13 becomes 14.
						if (14 > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level && ack.UserLevel == 14)
						{
							Dictionary<string, string> eventValues = new Dictionary<string, string>();
							eventValues.Add("af_level", "14");
							AppsFlyer.trackRichEvent("af_level_achieved", eventValues);
						}

						// Level and experience are replaced after the level event check, because
						// that check compares against the old level.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = ack.UserLevel;

						CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp = ack.UserExp;


						if (ack.EnterSoldierList != null)
						{
							// The slot index goes up only for soldiers found locally, so skipped
							// PKs leave no gaps in the result display.
							int countEnterSoldier = 0;
							foreach (SSoldierData newSoldier in ack.EnterSoldierList)
							{
								CSoldierDataBase tempData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(newSoldier.soldier_pk);
								if (tempData == null)
									continue;

								CLog.LogA(newSoldier.soldier_pk + ", basedata.MemExp = " + tempData.MemExp);
								CLog.LogA(newSoldier.soldier_pk + ", data.exp = " + newSoldier.exp);

								// The first argument is 30 plus twice the transcend level; for
								// example, transcend 3 gives 36. The old experience is passed
								// before the fields below overwrite it, so the display can show
								// the gain.
								CBattleManager.Get.SetClearExpSoldier(Common.Define.CharacterLevelMax + (tempData.MemTranscend * 2), countEnterSoldier++, tempData.MemMercenaryBase.MemName
								[(int)CStringManager.MemStringType],
										tempData.MemMercenaryBase.MemTexture,
										tempData.MemExp,
										(uint)newSoldier.exp);

								// The local soldier object is updated in place and then passed to
								// ChangeSoldier under the same PK.
								tempData.MemLevel = newSoldier.level;
								tempData.MemExp = (uint)newSoldier.exp;
								tempData.MemEnchant = (byte)newSoldier.enchant;
								tempData.MemEnchantExp = newSoldier.enchantexp;
								tempData.MemTranscend = newSoldier.transcend;

								CSingleton<CSoldierDataManager>.GetInst.ChangeSoldier(newSoldier.soldier_pk, tempData);
							}
						}

						// A soldier_pk of 0 means this clear gave no new soldier.
						if (ack.Soldier.soldier_pk != 0)
						{
							CSoldierDataBase temp = new CSoldierDataBase();
							temp.MemServerId = ack.Soldier.soldier_pk;
							temp.MemLevel = ack.Soldier.level;

							temp.MemExp = (uint)ack.Soldier.exp;

							temp.MemEnchant = (byte)ack.Soldier.enchant;
							temp.MemEnchantExp = ack.Soldier.enchantexp;
							temp.MemTranscend = ack.Soldier.transcend;

							// The new soldier is registered from the server fields through
							// InputData.
							CSingleton<CSoldierDataManager>.GetInst.InputData(ack.Soldier.soldier_pk, (uint)ack.Soldier.soldier_code, false, (uint)ack.Soldier.level, (uint)ack.Soldier.enchant, true);
						}

						// The reward item is parsed and stored with the true flag on both calls.
						// The material reward is added as a stone stack.
						CItem item = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ItemData, true);
						CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(item, true);

						CItem matItem = CSingleton<CItemInventoryDataMgr>.GetInst.ServerMaterialItemItemDataPasing(ack.MaterialItem);
						CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(matItem);

						// The reward screen starts only in the battle scene. Other scenes still
						// receive all the data updates made above.
						if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Battle)
						{
							(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameBattle).StartBattleReward();
						}

						// A dungeon_pk of 0 means there is no clear record to store.
						if (ack.ClearDungeon.dungeon_pk != 0)
						{
							if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey(ack.ClearDungeon.mapid) == false)
							{
								// checkLine is one less than the first dungeon id of hell part
								// 1101; for example, a first id of 5001 gives 5000. The hell open
								// effect is flagged only on the first clear of checkLine while
								// nextLine is still uncleared. Part 1101 must exist and have at
								// least one entry.
								uint nextLine = CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData[1101].PartMapInDungeonID[0];
								uint checkLine = CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData[1101].PartMapInDungeonID[0] - 1;

								if (ack.ClearDungeon.mapid == (int)checkLine)
								{
									if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int)nextLine) == false)
									{
										CSingleton<DungeonDataMgr>.GetInst.HellDungeonEffectOpenChack = true;
 									}
								}

								// Add runs only after ContainsKey returned false, so it cannot
								// throw on a duplicate key.
								CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.Add(ack.ClearDungeon.mapid, CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(ack.ClearDungeon));
							}
							else
							{
								CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[ack.ClearDungeon.mapid] = CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(ack.ClearDungeon);
							}
						}

						// A Friend_PK of 0 or less means no friend was used. A PK missing from the
						// local list is logged instead of throwing.
						if (0 < ack.Friend_PK)
						{
							if (CSingleton<CFriendManager>.GetInst.GetMyFriendList.ContainsKey(ack.Friend_PK) == true)
							{
								CSingleton<CFriendManager>.GetInst.GetMyFriendList[ack.Friend_PK].FriendRent = ack.NextTime;
							}
							else
							{
								CLog.LogC("사용한 친구를 찾을수 없음, 서버에서 준 pk = " + ack.Friend_PK);
							}
						}
						
						// ClearDungeonSetting runs after the clear record and the friend rental
						// time have been stored.
						CSingleton<DungeonDataMgr>.GetInst.ClearDungeonSetting();

						// RaidCreate 1 means a raid boss appeared. Otherwise the boss id and level
						// are set to 0.
						if (ack.RaidCreate == 1)
						{
							CSingleton<CRaidDataManager>.GetInst.GetRaidBossID = ack.RaidRoomInfo.BC;
							CSingleton<CRaidDataManager>.GetInst.GetRaidBossLevel = ack.RaidRoomInfo.LV;

							Debug.Log("=============보 스 등 장!===================");
							Debug.Log(CSingleton<CRaidDataManager>.GetInst.GetRaidBossID);
						}
						else
						{
							CSingleton<CRaidDataManager>.GetInst.GetRaidBossID = 0;
							CSingleton<CRaidDataManager>.GetInst.GetRaidBossLevel = 0;

							Debug.Log("=============보 스 없 음?===================");
						}

						if (ack.UserLevel >= 15)
						{
							// The level-15 achievement is reported on every successful clear at
							// that level or higher, as on the tower path.
							CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2810), 1, 1);
						}

						// The map type decides which achievement and event are reported. The
						// dictionary indexer requires mapid to be in MemDungeonBaseData.
						if (CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[(uint)ack.ClearDungeon.mapid].Type == eMapType.Hell)
						{
							CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2811), 1, 30);
							CSingleton<CGooglePlayManager>.GetInst.GoogleEventQuset(CSingleton<CStringManager>.GetInst.GetString(2793));
						}
						else if (CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[(uint)ack.ClearDungeon.mapid].Type == eMapType.Boss)
						{
							CSingleton<CGooglePlayManager>.GetInst.GoogleEventQuset(CSingleton<CStringManager>.GetInst.GetString(2784));
						}
						else if (CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[(uint)ack.ClearDungeon.mapid].Type == eMapType.Dailly)
						{
							CSingleton<CGooglePlayManager>.GetInst.GoogleEventQuset(CSingleton<CStringManager>.GetInst.GetString(2785));
						}

						// A fixed 10 leaderboard points is added for every successful clear,
						// whatever the map type.
						CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2778), 10);

						// The dungeon star count from the server is stored last.
						CSingleton<CStarDataManager>.GetInst.SetSatrCnt(eStarType.Dungeon, ack.Star_Count);
					}
				} break;

			case PACKET.C2G_SIEGE_ENDBATTLE_ACK:
				{
					C2G_SIEGE_ENDBATTLE_ACK ack = Recive<C2G_SIEGE_ENDBATTLE_ACK>(packetParam);

					// The loading overlay closes before the result check, and the reward screen at
					// the end runs for both results.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A failed siege end reloads into the lobby, and the reward flow at the
						// end of the case still runs if the scene is warfare.
						CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load);
					}
					else
					{
						// The warfare star count is stored first, before any reward values are
						// worked out.
						CSingleton<CStarDataManager>.GetInst.SetSatrCnt(eStarType.Warfare, ack.Star);

						int iconNumber = 0;
						int itemCount = 0;
						int haveCount = 0;

						// An item_pk of 0 means no material reward. In that case the icon number,
						// item count and held count all stay 0, so the reward window shows a gain
						// of 0.
						if (ack.ChangeMaterialItem.item_pk != 0)
						{
							// The base item is looked up only to get the icon number for the
							// reward window.
							CBaseItem cBaseItem = CSingleton<COtherXMLParser>.GetInst.GetBaseItem((uint)ack.ChangeMaterialItem.item_code);
							iconNumber = cBaseItem.IconNumber;
							itemCount = ack.ChangeMaterialItem.itemcount;
							// The held count is read before the new stack is added, so itemCount
							// minus haveCount is the amount gained. For example, 12 minus 9 gives
							// 3.
							haveCount = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount((uint)ack.ChangeMaterialItem.item_code);

							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(CSingleton<CItemInventoryDataMgr>.GetInst.ServerMaterialItemItemDataPasing(ack.ChangeMaterialItem));
						}

						// Each reward window is updated only if it has been registered.
						if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CWarfareReward"))
						{
							(INGUIWinMgr.GetInst.MemWinList["CWarfareReward"] as CWarfareReward).SetRewardData(ack.ChangeGold, ack.ChangeScore, iconNumber, itemCount - haveCount);
						}

						if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CWarfareLose"))
						{
							(INGUIWinMgr.GetInst.MemWinList["CWarfareLose"] as CWarfareLose).SetRewardData(ack.ChangeGold, ack.ChangeScore);
						}

						// The siege score is replaced with the server's total.
						CSingleton<CMatchData>.GetInst.MemScore = ack.ChangeScore;

						// Gold gained is ChangeGold minus the current gold. It is computed before
						// 2072 overwrites gold, and the achievement uses a target of 10,000.
						CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2781), ack.ChangeGold - CSingleton<CPlayerManager>.GetInst.PlayerGold);
						CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2804), ack.ChangeGold - CSingleton<CPlayerManager>.GetInst.PlayerGold, 10000);
						CSingleton<CGooglePlayManager>.GetInst.GoogleEventQuset(CSingleton<CStringManager>.GetInst.GetString(2787));
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold = ack.ChangeGold;

					}

					// The reward flow starts here only in the warfare scene.
					if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Warfare)
					{
						(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameWarfare).StartBattleReward(); 
					}
				} break;

			case PACKET.C2G_SOLDIER_SALE_ACK:
				{
					C2G_SOLDIER_SALE_ACK ack = Recive<C2G_SOLDIER_SALE_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The sale ack goes to the inventory window first. Then each sold
						// soldier's equipment is removed from the equipped store under that
						// soldier's PK.
						CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SoliderSela_Ack(ack);
						for (int i = 0; i < ack.SaleSoldierList.Count; ++i)
						{
							// DeleteEquipItemPK may be null for a sold soldier with no gear.
							if (ack.SaleSoldierList[i].DeleteEquipItemPK != null)
							{
								foreach (var pk in ack.SaleSoldierList[i].DeleteEquipItemPK)
								{
									CSingleton<CItemInventoryDataMgr>.GetInst.DeleteEquipItem(ack.SaleSoldierList[i].DeleteSoldierPK, pk);
								}
							}
						}
					}
				} break;

			// The server sends this heartbeat as a request, so the client answers with a ping.
			case PACKET.C2G_SERVER_HEARTBEAT_REQ:
				{
					// The ping value is written to standard output and a ping is sent back. The
					// heartbeat counter has already been reset, as it is for every packet.
					C2G_SERVER_HEARTBEAT_REQ hbReq = Recive<C2G_SERVER_HEARTBEAT_REQ>(packetParam);
					Console.WriteLine(hbReq.Ping);
					SendPing();
				} break;

			case PACKET.C2G_SHOP_BUY_ACK:
				{
					C2G_SHOP_BUY_ACK ack = Recive<C2G_SHOP_BUY_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						Debug.Log("Result = " + ack.Result);
						// Running out of currency gets its own popup with a second button label.
						// Other errors use the generic popup.
						if (ack.Result == (int)ERR_CODE.ZEN_NOT_ENOUGH)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, 
								CSingleton<CStringManager>.GetInst.GetString(854),
								CSingleton<CStringManager>.GetInst.GetString(919),
								CSingleton<CStringManager>.GetInst.GetString(836),
								CSingleton<CStringManager>.GetInst.GetString(842));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						// On success the summon manager applies the purchase, and the ShopTimeBuy
						// data is stored through ShopFreeDataSet.
						CSingleton<CGUISummonMgr>.GetInst.ShopBuyAck(ack);
						CSingleton<CPlayerManager>.GetInst.ShopFreeDataSet(ack.ShopTimeBuy);
					}
				} break;

			case PACKET.C2G_SHOP_CASH_BUY_ACK:
				{
					C2G_SHOP_CASH_BUY_ACK ack = Recive<C2G_SHOP_CASH_BUY_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The cash purchase result is passed to the summon manager. The overlay
						// has already closed for both results.
						CSingleton<CGUISummonMgr>.GetInst.ShopCashBuyAck(ack);
					}
				} break;

			case PACKET.C2G_ATTENDANCE_CHECK_ACK:
				{
					CLog.LogD("C2G_ATTENDANCE_CHECK_ACK");

					C2G_ATTENDANCE_CHECK_ACK ack = Recive<C2G_ATTENDANCE_CHECK_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Attendance data is stored from the whole ack. This case does not touch
						// the loading overlay.
						CSingleton<CPlayerManager>.GetInst.SetAttendanceData(ack);
					}
				} break;

			case PACKET.C2G_MAILBOX_REWARDGET_ACK:
				{
					CLog.LogC("C2G_MAILBOX_REWARDGET_ACK");

					C2G_MAILBOX_REWARDGET_ACK ack = Recive<C2G_MAILBOX_REWARDGET_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						Debug.Log((ERR_CODE)ack.Result);
						// Only the failure branch closes the overlay here. The success branch
						// hands the ack to ReciveMail and does not close it.
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
					else
					{
						CSingleton<CMailManager>.GetInst.ReciveMail(ack);
					}
				} break;

			case PACKET.C2G_CHEAT_LEVEL_ACK:
				{
					C2G_CHEAT_LEVEL_ACK ack = Recive<C2G_CHEAT_LEVEL_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The cheat level reply replaces level and experience directly, and no
						// level event is tracked.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = ack.Level;
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp = ack.Exp;
					}
				} break;

			case PACKET.C2G_CHEAT_SOLDIER_ACK:
				{
					C2G_CHEAT_SOLDIER_ACK ack = Recive<C2G_CHEAT_SOLDIER_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// A new soldier object is built from the server fields, with its mercenary
						// base looked up by soldier code. It replaces the entry that has the same
						// PK.
						CSoldierDataBase data = new CSoldierDataBase();

						data.MemServerId = ack.SoldierData.soldier_pk;
						data.MemMercenaryBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(ack.SoldierData.soldier_code);
						data.MemLevel = ack.SoldierData.level;
						data.MemExp = (uint)ack.SoldierData.exp;
						data.MemEnchant = (byte)ack.SoldierData.enchant;
						data.MemEnchantExp = ack.SoldierData.enchantexp;
						data.MemTranscend = (byte)ack.SoldierData.transcend;

						 CSingleton<CSoldierDataManager>.GetInst.ChangeSoldier(data.MemServerId, data);
					}
				} break;

			case PACKET.C2G_CHEAT_ITEM_ACK:
				{
					C2G_CHEAT_ITEM_ACK ack = Recive<C2G_CHEAT_ITEM_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The cheat item and material are parsed and stored the same way a
						// dungeon-clear reward is.
						CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ItemData, true), true);
						CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(CSingleton<CItemInventoryDataMgr>.GetInst.ServerMaterialItemItemDataPasing(ack.MaterialItemData));
					}
				} break;

			case PACKET.C2G_CHEAT_MONEY_ACK:
				{
					C2G_CHEAT_MONEY_ACK ack = Recive<C2G_CHEAT_MONEY_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// MoneyType 1 is gold, 2 honor, 3 cash and 4 key. Any other value changes
						// nothing.
						switch (ack.MoneyType)
						{
							case 1:
								CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold = ack.Money;
								break;

							case 2:
								CSingleton<CPlayerManager>.GetInst.MemPlayerData.Honor = ack.Money;
								break;

							case 3:
								CSingleton<CPlayerManager>.GetInst.MemPlayerData.Cash = ack.Money;
								break;

							case 4:
								CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue = ack.Money;
								break;
						}
					}
				} break;

			case PACKET.C2G_CHEAT_ACHIEVEMENT_ACK:
				{
					C2G_CHEAT_ACHIEVEMENT_ACK ack = Recive<C2G_CHEAT_ACHIEVEMENT_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
				} break;

			case PACKET.C2G_CHEAT_DUNGEON_ACK:
				{
					C2G_CHEAT_DUNGEON_ACK ack = Recive<C2G_CHEAT_DUNGEON_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The cheat dungeon record is added or overwritten by mapid, the same way
						// a real clear is stored. Then the clear settings are rebuilt.
						if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey(ack.DungeonData.mapid) == false)
						{
							CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.Add(ack.DungeonData.mapid, CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(ack.DungeonData));
						}
						else
						{
							CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[ack.DungeonData.mapid] = CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(ack.DungeonData);
						}

						CSingleton<DungeonDataMgr>.GetInst.ClearDungeonSetting();
					}
				} break;

			case PACKET.C2G_CHEAT_VIP_LEVEL_ACK:
				{
					C2G_CHEAT_VIP_LEVEL_ACK ack = Recive<C2G_CHEAT_VIP_LEVEL_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// VIP level, VIP experience and the key time cap are replaced. The lobby
						// top menu is then refreshed, which requires the current scene to be a
						// CFrameLobby.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.VipLevel = ack.Level;
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.VipExp = ack.Exp;
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyMaxTime = ack.KeyMaxtime;
						(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainTopMenu().StatusUpdate();
					}
				} break;

			case PACKET.C2G_CHEAT_ARENAMATCH_RESET_ACK:
				{
					Debug.Log("아레나 초기화!");
					C2G_CHEAT_ARENAMATCH_RESET_ACK ack = Recive<C2G_CHEAT_ARENAMATCH_RESET_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The arena reset cheat passes the new attack count and reset count to the
						// arena manager.
						CSingleton<CArenaDataManager>.GetInst.ArenaResetCheat(ack.Arena_AtkCount, ack.Arena_InitializeCount);
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_CHEAT_HELLDUNGEON_RESET_ACK:
				{
					Debug.Log("헬던전 초기화!");
					C2G_CHEAT_HELLDUNGEON_RESET_ACK ack = Recive<C2G_CHEAT_HELLDUNGEON_RESET_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The entries are copied into a list first, so hell clears can be removed
						// during the loop. Every key must exist in MemDungeonBaseData.
						foreach (var item in new List<KeyValuePair<int, SClearDungoen>>(CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData))
						{
							if(CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[(uint)item.Key].Type == eMapType.Hell)
							{
								CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.Remove(item.Key);
							}
						}
						
						if (ack.ClearList != null)
						{
							for (int i = 0; i < ack.ClearList.Count; ++i)
							{
								// Entries with a dungeon_pk of 0 are skipped. The others overwrite
								// or add their record by mapid.
								if (ack.ClearList[i].dungeon_pk != 0)
								{
									if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey(ack.ClearList[i].mapid) == true)
									{
										CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[ack.ClearList[i].mapid] =
											CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(ack.ClearList[i]);
									}
									else
									{
										CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.Add(ack.ClearList[i].mapid,
											CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(ack.ClearList[i]));
									}
								}
							}
						}

						// The overlay closes only after the hell records have been rebuilt.
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_CHEAT_TOWNWEAPON_ACK:
				{
					Debug.Log("공성무기 !");
					C2G_CHEAT_TOWNWEAPON_ACK ack = Recive<C2G_CHEAT_TOWNWEAPON_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// SetUnitCheat receives the unit code, the type, the new enchant and rank
						// values, and a fixed 0.
						CSingleton<CTownUnitManager>.GetInst.SetUnitCheat(ack.UnitCode, ack.UnitType, ack.ChangeEnchant, ack.ChangeRank, 0);

						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					}
				} break;

			case PACKET.C2G_CHEAT_DAILY_DUNGEON_ACK:
				{
					C2G_CHEAT_DAILY_DUNGEON_ACK ack = Recive<C2G_CHEAT_DAILY_DUNGEON_ACK>(packetParam);
						
					// The overlay closes and the cheat value is logged before the result check.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					Debug.Log("요일던전! " + ack.Cheat);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Cheat 1 resets both daily clear counts, 2 turns the weekly-dungeon cheat
						// flag on, and 3 turns it off.
						switch(ack.Cheat)
						{
							case 1: //초기화
								CSingleton<CWeekDungeonMngr>.GetInst.MemClearCnt[0] = 0;
								CSingleton<CWeekDungeonMngr>.GetInst.MemClearCnt[1] = 0;
								break;
							case 2:
								CSingleton<CWeekDungeonMngr>.GetInst.MemWeekDunCheat = true;
								break;
							case 3:
								CSingleton<CWeekDungeonMngr>.GetInst.MemWeekDunCheat = false;
								break;
						}
					}
				}break;
			case PACKET.C2G_CHEAT_ARENA_BATTLESTART_ACK:
				{
					C2G_CHEAT_ARENA_BATTLESTART_ACK ack = Recive<C2G_CHEAT_ARENA_BATTLESTART_ACK>(packetParam);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						MemServer.GetClient.SendDisplay("Failed! : " + (ERR_CODE)ack.Result, ConsolWriteType.FAIL);
					}
					else
					{
						CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
						// The cheat opponent data is stored before the slot is reset and the arena
						// scene loads.
						CSingleton<CArenaDataManager>.GetInst.CheatSelectMatchUserData(ack);
						// The slot is reset to 0 before the arena scene loads.
						CSingleton<CArenaDataManager>.GetInst.SlotNumber = 0;
						CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Arena>(eSceneID.Frame_Load);
					}
				} break;

			case PACKET.C2G_GLOBALSKILL_INVEST_ACK:
				{
					C2G_GLOBALSKILL_INVEST_ACK ack = Recive<C2G_GLOBALSKILL_INVEST_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The global skill replies all close the overlay first and pass the whole
						// ack to one CGlobalSkillManager method on success.
						CSingleton<CGlobalSkillManager>.GetInst.LevelupGlobalPassiveSkill(ack);
					}
				} break;

			case PACKET.C2G_GLOBALSKILL_CHOISE_ACK:
				{
					C2G_GLOBALSKILL_CHOISE_ACK ack = Recive<C2G_GLOBALSKILL_CHOISE_ACK>(packetParam);
					
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						CSingleton<CGlobalSkillManager>.GetInst.ChangeGlobalSelectSkill(ack);
					}
				} break;

			case PACKET.C2G_GLOBALSKILL_UNLOCKED_ACK:
				{
					C2G_GLOBALSKILL_UNLOCKED_ACK ack = Recive<C2G_GLOBALSKILL_UNLOCKED_ACK>(packetParam);
					
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						CSingleton<CGlobalSkillManager>.GetInst.UnLockGlobalSkill(ack);
					}

				} break;

			case PACKET.C2G_GLOBALSKILL_RESET_ACK:
				{
					C2G_GLOBALSKILL_RESET_ACK ack = Recive<C2G_GLOBALSKILL_RESET_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						CSingleton<CGlobalSkillManager>.GetInst.ClearGlobalSkill(ack);
					}
				} break;

			case PACKET.C2G_UPDATE_ACHIEVEMEN_ACK:
				{
					C2G_UPDATE_ACHIEVEMEN_ACK ack = null;
					ack = Recive<C2G_UPDATE_ACHIEVEMEN_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Achievement progress is applied from the whole ack after the overlay
						// closes.
						CSingleton<AchievementMgr>.GetInst.AchievementUpDate(ack);
					}
				} break;

			case PACKET.C2G_QUEST_UPDATE_ACK:
				{
					C2G_QUEST_UPDATE_ACK ack = null;
					ack = Recive<C2G_QUEST_UPDATE_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Quest progress is applied with -1 as the second argument.
						CSingleton<QuestManager>.GetInst.QuestUpdate(ack, -1);
					}
				} break;

			case PACKET.C2G_QUEST_COMPLETE_ACK:
				{
					C2G_QUEST_COMPLETE_ACK ack = null;
					ack = Recive<C2G_QUEST_COMPLETE_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The quest clear is applied before mail is asked for again.
						CSingleton<QuestManager>.GetInst.QuestClear(ack);
						CSingleton<CMailManager>.GetInst.AskMailAnew();
					}

					// The quest-clear send is allowed again on both results, so a failure does not
					// block later clears.
					CSingleton<QuestManager>.GetInst.m_CanSendQuestClear = true;
				} break;

			case PACKET.C2G_SOLDIER_COLLECTION_ACK:
				{
					C2G_SOLDIER_COLLECTION_ACK ack = null;
					ack = Recive<C2G_SOLDIER_COLLECTION_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The collection replies do not close the loading overlay on either
						// result.
						CSingleton<CCollectionManager>.GetInst.InsertSoldierCollection(ack);
					}
				} break;

			case PACKET.C2G_REWARD_COLLECTION_ACK:
				{
					C2G_REWARD_COLLECTION_ACK ack = null;
					ack = Recive<C2G_REWARD_COLLECTION_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						CSingleton<CCollectionManager>.GetInst.CollectionRewardSetting(ack);
					}
				} break;

			case PACKET.C2G_ITEM_COLLECTION_ACK:
				{
					C2G_ITEM_COLLECTION_ACK ack = null;
					ack = Recive<C2G_ITEM_COLLECTION_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						CSingleton<CCollectionManager>.GetInst.InsertItemCollection(ack);
					}
				} break;

			case PACKET.C2G_ACHIEVEMENT_REWARD_ACK:
				{
					C2G_ACHIEVEMENT_REWARD_ACK ack = null;
					ack = Recive<C2G_ACHIEVEMENT_REWARD_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The achievement reward result is applied from the whole ack after the
						// overlay closes.
						CSingleton<AchievementMgr>.GetInst.ResultSetting(ack);
					}
				} break;

			case PACKET.C2G_SYSTEM_MESSAGE_ACK:
				{
					C2G_SYSTEM_MESSAGE_ACK ack = null;
					ack = Recive<C2G_SYSTEM_MESSAGE_ACK>(packetParam);

					// Message type 1 and type 2 go to different chat inputs. Any other type is
					// ignored.
					if (ack.MessageType == 1)
					{
						//notice
						CSingleton<CChatManager>.GetInst.Type1TextInput(ack.Message, ack.FontSize);
					}
					else if (ack.MessageType == 2)
					{
						//congratulations
						CSingleton<CChatManager>.GetInst.Type2TextInput(ack.Message, ack.FontSize);
					}

				} break;

			case PACKET.C2G_ARENA_BATTLEEND_NTF:
				{
					C2G_ARENA_BATTLEEND_NTF ack = Recive<C2G_ARENA_BATTLEEND_NTF>(packetParam);

					// The notification body is decoded, but the only effect is to raise the arena
					// manager's ChackRecord flag.
					CSingleton<CArenaDataManager>.GetInst.ChackRecord = true;
				} break;

			case PACKET.C2G_SIEGE_BATTLEEND_NTF:
				{
					C2G_SIEGE_BATTLEEND_NTF ack = Recive<C2G_SIEGE_BATTLEEND_NTF>(packetParam);

					// The siege notification likewise only raises CMatchData's ChackRecord flag.
					CSingleton<CMatchData>.GetInst.ChackRecord = true;
				} break;

			// 월드 채팅
			case PACKET.C2G_CHAT_MESSAGE_ACK:
				{
					// A world chat reply decodes, reports a failure through ErrorPopup, and passes
					// successful messages to the chat manager only in the listed scenes.
					CLog.LogA("C2G_CHAT_MESSAGE_ACK");
					C2G_CHAT_MESSAGE_ACK ack = Recive<C2G_CHAT_MESSAGE_ACK>(packetParam);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						Debug.Log((ERR_CODE)ack.Result);
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						Debug.Log("C2G_CHAT_MESSAGE_ACK");
						// Chat is only shown in these scenes. Messages that arrive anywhere else
						// are dropped.
						if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Lobby ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Town_0 ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Battle ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Arena ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Warfare ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Raid)
						{
							CSingleton<CChatManager>.GetInst.ReceivePacket(ack);
						}
					}
				} break;

			// 길드 채팅
			case PACKET.C2G_GUILDCHAT_MESSAGE_ACK:
				{
					// Guild chat uses the same scene list as world chat but its own chat manager
					// entry point.
					C2G_GUILDCHAT_MESSAGE_ACK ack = Recive<C2G_GUILDCHAT_MESSAGE_ACK>(packetParam);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						Debug.Log((ERR_CODE)ack.Result);
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Lobby   ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Town_0  ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Battle  ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Arena   ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Warfare ||
							CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Raid)
						{
							CSingleton<CChatManager>.GetInst.ReceivePacket_GuildChat(ack);
						}
					}
				} break;

			case PACKET.C2G_REQUEST_GUILDMESSAGE_ACK:
				{
					Debug.Log("C2G_REQUEST_GUILDMESSAGE_ACK");
					C2G_REQUEST_GUILDMESSAGE_ACK ack = Recive<C2G_REQUEST_GUILDMESSAGE_ACK>(packetParam);
					// The overlay closes before the result check for the guild message request.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// A missing or unset guild message is not shown as an error. The chat is
						// redrawn without it.
						if (ack.Result == (int)ERR_CODE.GUILD_MESSAGE_NOT_EXIST || ack.Result == (int)ERR_CODE.GUILD_MESSAGE_NOT_SET)
						{
							CSingleton<CChatManager>.GetInst.RenderChat();
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						CSingleton<CChatManager>.GetInst.SetGuildChat(ack);
					}
				} break;

			case PACKET.C2G_USER_DATA_GUILDMESSAGE_ACK:
				{
					C2G_USER_DATA_GUILDMESSAGE_ACK ack = Recive<C2G_USER_DATA_GUILDMESSAGE_ACK>(packetParam);
					// The guild message user data is not checked for a result. It is passed
					// straight to the chat manager.
					CSingleton<CChatManager>.GetInst.SetGuildChatUserLoad(ack);
				} break;

			// 채팅 채널 설정
			case PACKET.C2G_CHAT_CHANNEL_SETTING_ACK:
				{
					C2G_CHAT_CHANNEL_SETTING_ACK ack = Recive<C2G_CHAT_CHANNEL_SETTING_ACK>(packetParam);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The chosen chat channel is applied from the whole ack only on success.
						CSingleton<CChatManager>.GetInst.SetChannel(ack);
					}
				} break;

			// 계정 추방
			case PACKET.C2G_ACCOUNT_KICKOUT_ACK:
				{
					// The popup window is created before the kick-out popup that uses it is
					// opened.
					INGUIWinFactory.Create<CPopup>("CGUIPopup", 1, UIAnchor.Side.Center, eWinType.SingletonWin, false);

					// The kick-out body is decoded after the popup window has been created.
					C2G_ACCOUNT_KICKOUT_ACK ack = Recive<C2G_ACCOUNT_KICKOUT_ACK>(packetParam);

					// Check 2 gets its own title and text. Every other value uses the default
					// kick-out text. Both close the app through KickOutDelegate.
					if (ack.Check == 2)
					{
						CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1460),
							CSingleton<CStringManager>.GetInst.GetString(1461), CSingleton<CStringManager>.GetInst.GetString(1015),
							string.Empty, string.Empty, string.Empty,
							KickOutDelegate,
							KickOutDelegate);

						// The close flag is set before time is frozen, so both are in place while
						// the popup waits for input.
						CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

						// A time scale of 0 freezes gameplay while the kick-out popup is shown.
						Time.timeScale = 0;
						// Both branches set the same flags and freeze time. They differ only in
						// the title and text strings.
						m_TryFenvirioLogout = true;
					}
					else
					{
						CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1013),
							CSingleton<CStringManager>.GetInst.GetString(1014), CSingleton<CStringManager>.GetInst.GetString(1015),
							string.Empty, string.Empty, string.Empty,
							KickOutDelegate,
							KickOutDelegate);
                        
						CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

						Time.timeScale = 0;
						m_TryFenvirioLogout = true;
					}
				} break;

			case PACKET.C2G_PAY_LOAD_PUBLISH_ACK:
				{
					C2G_PAY_LOAD_PUBLISH_ACK ack = Recive<C2G_PAY_LOAD_PUBLISH_ACK>(packetParam);

					// m_CashBuyIndex is logged here and is the value that picks the product in
					// both lookups below.
					CLog.LogA("C2G_PAY_LOAD_PUBLISH_ACK = " + m_CashBuyIndex);
					
					// This marks a purchase as running until the verification reply clears the
					// flag.
					m_TryBuyCash = true;

					// Store payment runs only outside the Unity editor.
					if (Application.platform != RuntimePlatform.WindowsEditor &&
						Application.platform != RuntimePlatform.OSXEditor)
					{
						// Premium data is tried first. If there is none for the index, the regular
						// shop lists are searched.
						List<CPremiumData> getDataList = CSingleton<COtherXMLParser>.GetInst.GetPremiumIdxData((uint)m_CashBuyIndex);
						// GetPremiumIdxData returns null when the index is not a premium product,
						// and that sends control to the shop lists. Only the first entry of a
						// non-null list is used.
						if(getDataList != null)
						{
							if (Application.platform == RuntimePlatform.Android)
							{
								if (ActozSDKAndroidManager.instance.MarketId == GameMarketId.GOOGLE_PLAY)
								{
									// Google Play payments carry the server payload. OneStore
									// payments pass empty strings.
									Actoz.ActozSDK.Pay.pay(getDataList[0].GoogleStoreID, "", ack.payload);

									// AmountText is divided by one million with integer division,
									// which drops the fraction. For example, 4,990,000 gives 4.
									long tempAmount = long.Parse(getDataList[0].AmountText);
									long tempAmount2 = tempAmount / 1000000L;

									Dictionary<string, string> eventValues = new Dictionary<string, string>();

									eventValues.Add("af_currency", getDataList[0].CurrencyCode);
									eventValues.Add("af_revenue", tempAmount2.ToString());
									eventValues.Add("af_content_id", getDataList[0].StoreIndex.ToString());

									AppsFlyer.trackRichEvent("af_purchase", eventValues);
								}
								else
								{
									// Payments outside Google Play on Android pass only the
									// product id, and no purchase event is tracked.
									Actoz.ActozSDK.Pay.pay(getDataList[0].OneStoreID, "", "");
								}
							}
							else
							{
								// Non-Android platforms pay with the Apple store product id and
								// the server payload. CostValue must have at least two entries for
								// this read.
								float usd = getDataList[0].CostValue[1];
								Actoz.ActozSDK.Pay.pay(getDataList[0].AppleStoreID, "", ack.payload);
							}
						}
						else
						{
							List<CMainShopData> shopData = CSingleton<COtherXMLParser>.GetInst.GetShopData(5);
							// Indices 24000 and 25000 are looked up in shop list 0. All others are
							// looked up in list 5.
							if (m_CashBuyIndex == 24000 || m_CashBuyIndex == 25000)
							{
								shopData = CSingleton<COtherXMLParser>.GetInst.GetShopData(0);
							}

							// If no shop entry matches m_CashBuyIndex, the loop ends without
							// starting a payment. Only the overlay close below then runs.
							foreach (CMainShopData temp in shopData)
							{
								if (temp.StoreIndex == m_CashBuyIndex)
								{
									if (Application.platform == RuntimePlatform.Android)
									{
										if (ActozSDKAndroidManager.instance.MarketId == GameMarketId.GOOGLE_PLAY)
										{
											Actoz.ActozSDK.Pay.pay(temp.GoogleStoreID, "", ack.payload);

											// The same one-million integer division as the premium
											// path turns AmountText into the revenue value.
											long tempAmount = long.Parse(temp.AmountText);
											long tempAmount2 = tempAmount / 1000000L;

											Dictionary<string, string> eventValues = new Dictionary<string, string>();

											eventValues.Add("af_currency", temp.CurrencyCode);
											eventValues.Add("af_revenue", tempAmount2.ToString());
											eventValues.Add("af_content_id", temp.StoreIndex.ToString());

											AppsFlyer.trackRichEvent("af_purchase", eventValues);
										}
										else
										{
											Actoz.ActozSDK.Pay.pay(temp.OneStoreID, "", "");
										}
									}
									else
									{
										float usd = temp.CostValue[1];
										Actoz.ActozSDK.Pay.pay(temp.AppleStoreID, "", ack.payload);
									}

									// The loop stops at the first matching store index, so only
									// one payment starts.
									break;
								}
							}
						}
					}

					// The loading overlay closes on every path, including the editor.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
				} break;

			case PACKET.C2G_PAY_VERIFICATION_ACK:
				{
					C2G_PAY_VERIFICATION_ACK ack = Recive<C2G_PAY_VERIFICATION_ACK>(packetParam);
					// Verification ends the running purchase whatever the result.
					m_TryBuyCash = false;
					// The overlay closes whatever the verification result, because the result is
					// not read.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
				} break;

			case PACKET.C2G_DAILY_CLEAR_INFO_ACK:
				{
					C2G_DAILY_CLEAR_INFO_ACK ack = Recive<C2G_DAILY_CLEAR_INFO_ACK>(packetParam);
					CLog.LogD("Quest C2G_DAILY_CLEAR_INFO_ACK ! ");

					// The daily reset clears quests, daily achievements, key rewards, event
					// dungeons and access time before the new reset time is stored.
					CSingleton<QuestManager>.GetInst.ClearAllQuest();
					// Daily achievements are reset from the list the server sends.
					CSingleton<AchievementMgr>.GetInst.ResetDailyAchievement(ack.AchievementList);
					CSingleton<CEventManager>.GetInst.SetKeyRewardInit();
					CSingleton<CEventManager>.GetInst.EventDunInit();
					CSingleton<CAsscessTimeManager>.GetInst.Reset();
					// NextTime becomes the next one-day reset time stored in the player data.
					CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemOneDayInitTime = ack.NextTime;

					// The hell reset price and count are replaced before the clear counts are
					// zeroed.
					CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney = ack.HellInitSpend;
					CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitCount = ack.HellInitCount;

					// This resets hell dungeon clear counts the same way the hell reset reply
					// does.
					foreach (var item in CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData)
					{
						for (int i = 0; i < item.Value.PartMapInDungeonID.Count; ++i)
						{
							uint mapLine = item.Value.PartMapInDungeonID[i];
							if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int)mapLine))
							{
								SClearDungoen getData = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)mapLine];

								getData.Clearcount = 0;

								CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)mapLine] = getData;
							}
						}
					}

					// Unlike the reset reply, this checks that the window is registered before
					// reading it.
					if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIHellDungoen") &&
						(INGUIWinMgr.GetInst.MemWinList["CGUIHellDungoen"] as CGUIHellDungoen).MemOpen)
					{
						(INGUIWinMgr.GetInst.MemWinList["CGUIHellDungoen"] as CGUIHellDungoen).UpdateStageData();
					}
				} break;

			case PACKET.C2G_MATERIALITEM_COMBINE_ACK:
				{
					Debug.Log("HiHi");
					C2G_MATERIALITEM_COMBINE_ACK ack = Recive<C2G_MATERIALITEM_COMBINE_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						for (int i = 0; i < ack.MaterialItemDataList.Count; ++i)
						{
							long itemPK = ack.MaterialItemDataList[i].item_pk;
							long itemCode = ack.MaterialItemDataList[i].item_code;
							int itemCount = ack.MaterialItemDataList[i].itemcount;

							// Each server stack is stored with AddNewStoneItem exactly as it
							// arrives.
							CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(ack.MaterialItemDataList[i]);
						}

						// Gold is replaced with the server's value after all the stacks have been
						// stored.
						CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;

						if ((INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).CompleteAck(eItemUpgradeTab.CombinationMat, ack.MaterialItemDataList[1].item_code);
						}
					}

					// The overlay closes after both results.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
				} break;

			case PACKET.C2G_ACCOUNT_INTERLOCK_ACK:
				{
					// The interlock login flag is cleared before decoding, so it is cleared
					// whatever the result.
					m_TryFenvirioLogin = false;
					C2G_ACCOUNT_INTERLOCK_ACK ack = Recive<C2G_ACCOUNT_INTERLOCK_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// On success the window manager's parameterless CloseWindow runs before
						// the confirmation popup opens.
						INGUIWinMgr.GetInst.CloseWindow();

						CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, 
							CSingleton<CStringManager>.GetInst.GetString(1341), CSingleton<CStringManager>.GetInst.GetString(1342),
							CSingleton<CStringManager>.GetInst.GetString(836));
					}
				} break;

			case PACKET.C2G_CLIENT_REPORT_ACK:
				{
					C2G_CLIENT_REPORT_ACK ack = Recive<C2G_CLIENT_REPORT_ACK>(packetParam);
					// The report reply closes the overlay and reports only failures. Success just
					// logs.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						Debug.Log("C2G_CLIENT_REPORT_ACK");
					}
				} break;

			case PACKET.C2G_SERVER_VERSION_ACK:
				{
					C2G_SERVER_VERSION_ACK ack = Recive<C2G_SERVER_VERSION_ACK>(packetParam);
					Debug.Log("C2G_SERVER_VERSION_ACK");
					Debug.Log((ERR_CODE)ack.Result);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						switch((ERR_CODE)ack.Result)
						{
							// Middle and high version errors show the same store popup and leave
							// m_CheckVer unset. Any other error still marks the version check as
							// passed.
							case ERR_CODE.CLIENT_VERSION_MIDDLE_ERROR:
								CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
									CSingleton<CStringManager>.GetInst.GetString(1444),
									CSingleton<CStringManager>.GetInst.GetString(1445), CSingleton<CStringManager>.GetInst.GetString(1448),
									string.Empty, string.Empty, string.Empty,
									PlaystoreURL, PlaystoreURL);
								break;

							case ERR_CODE.CLIENT_VERSION_HIGH_ERROR:
								CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
									CSingleton<CStringManager>.GetInst.GetString(1444),
									CSingleton<CStringManager>.GetInst.GetString(1445), CSingleton<CStringManager>.GetInst.GetString(1448),
									string.Empty, string.Empty, string.Empty,
									PlaystoreURL, PlaystoreURL);
								break;

							default:
								m_CheckVer = true;
								break;
						}
					}
					else
					{
						// A successful check sets m_CheckVer, the same flag that the default error
						// branch sets.
						m_CheckVer = true;
					}
				} break;

			case PACKET.C2G_SIEGE_ATTACK_ENCHANT_ACK:
				{
					C2G_SIEGE_ATTACK_ENCHANT_ACK ack = Recive<C2G_SIEGE_ATTACK_ENCHANT_ACK>(packetParam);

					Debug.Log("응답오나?");

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					// A failed enchant reports the code and unblocks the upgrade window. Success
					// passes the whole ack to EnchantWeaponResult.
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);

						// On failure the upgrade window's blocking object is removed, but only if
						// the window is registered and open.
						if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISiegeUpgradeWin"))
						{
							if (INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"].MemOpen)
							{
								(INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"] as CGUISiegeUpgradeWin).SetBlockObj(false);
							}
						}
					}
					else
					{
						CSingleton<CTownUnitManager>.GetInst.EnchantWeaponResult(ack);
					}
				} break;

			case PACKET.C2G_SIEGE_DEFENCE_ENCHANT_ACK:
				{
					C2G_SIEGE_DEFENCE_ENCHANT_ACK ack = Recive<C2G_SIEGE_DEFENCE_ENCHANT_ACK>(packetParam);

					Debug.Log("응답오나?");

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);

						if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISiegeUpgradeWin"))
						{
							if (INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"].MemOpen)
							{
								(INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"] as CGUISiegeUpgradeWin).SetBlockObj(false);
							}
						}
					}
					else
					{
						// The defence enchant ack goes to the same EnchantWeaponResult name as the
						// attack enchant ack.
						CSingleton<CTownUnitManager>.GetInst.EnchantWeaponResult(ack);
					}
				} break;

			case PACKET.C2G_SIEGE_ATTACK_ADVANCE_ACK:
				{
					C2G_SIEGE_ATTACK_ADVANCE_ACK ack = Recive<C2G_SIEGE_ATTACK_ADVANCE_ACK>(packetParam);

					Debug.Log("C2G_SIEGE_ATTACK_ADVANCE_ACK?");

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);

						if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISiegeUpgradeWin"))
						{
							if (INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"].MemOpen)
							{
								(INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"] as CGUISiegeUpgradeWin).SetBlockObj(false);
							}
						}
					}
					else
					{
						// The attack and defence advance acks both go to RankUpWeaponResult, and
						// they unblock the upgrade window on failure in the same way.
						CSingleton<CTownUnitManager>.GetInst.RankUpWeaponResult(ack);
					}
				} break;

			case PACKET.C2G_SIEGE_DEFENCE_ADVANCE_ACK:
				{
					C2G_SIEGE_DEFENCE_ADVANCE_ACK ack = Recive<C2G_SIEGE_DEFENCE_ADVANCE_ACK>(packetParam);

					Debug.Log("C2G_SIEGE_DEFENCE_ADVANCE_ACK?");

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);

						if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISiegeUpgradeWin"))
						{
							if (INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"].MemOpen)
							{
								(INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"] as CGUISiegeUpgradeWin).SetBlockObj(false);
							}
						}
					}
					else
					{
						CSingleton<CTownUnitManager>.GetInst.RankUpWeaponResult(ack);
					}
				} break;

			case PACKET.C2G_STAR_REWARD_ACK:
				{
					C2G_STAR_REWARD_ACK ack = Recive<C2G_STAR_REWARD_ACK>(packetParam);

					Debug.Log("C2G_STAR_REWARD_ACK?");

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The star reward is applied from the whole ack before mail is refreshed.
						CSingleton<CStarDataManager>.GetInst.ReciveSetting(ack);
						CSingleton<CMailManager>.GetInst.AskMailAnew();
					}
				} break;

			case PACKET.C2G_PANTER_RECEIPT_ACK:
				{
					C2G_PANTER_RECEIPT_ACK ack = Recive<C2G_PANTER_RECEIPT_ACK>(packetParam);

					Debug.Log("C2G_PANTER_RECEIPT_ACK?");

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Panther data is replaced from the whole ack only on success.
						CSingleton<PantherManager>.GetInst.SetPantherData(ack);
					}
				} break;

			case PACKET.C2G_PREMIUM_BUY_ACK:
				{
					
					C2G_PREMIUM_BUY_ACK ack = Recive<C2G_PREMIUM_BUY_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// Any premium purchase failure shows one fixed popup instead of the
						// generic error.
						CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1481),
							CSingleton<CStringManager>.GetInst.GetString(1482),
							CSingleton<CStringManager>.GetInst.GetString(44));
					}
					else
					{
						Debug.Log("ack.ShopIndex = " + ack.ShopIndex);

						// In the editor, the store payload step is skipped and the cash shop buy
						// is sent at once.
						if (Application.platform != RuntimePlatform.WindowsEditor &&
						Application.platform != RuntimePlatform.OSXEditor)
						{
							// The device path sends the shop index from this reply, while the
							// editor path uses the summon manager's StoreIndex.
							CSingleton<ServerManager>.GetInst.SendCheckPayload(ack.ShopIndex);
						}
						else
						{
							CSingleton<ServerManager>.GetInst.SendCashShopBuy(CSingleton<CGUISummonMgr>.GetInst.StoreIndex);
						}
					}
				} break;

			case PACKET.C2G_REVIEW_ACK:
				{
					C2G_REVIEW_ACK ack = Recive<C2G_REVIEW_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Cash from the review reply is applied through ChangeCash before the
						// review page opens.
						CSingleton<CPlayerManager>.GetInst.ChangeCash(ack.Cash);
						Application.OpenURL(CSingleton<CStringManager>.GetInst.GetString(2814));
						// The review flag is saved per account ID, so each account can claim it
						// once on this device.
						PlayerPrefs.SetInt(CSingleton<ServerManager>.GetInst.GetAccountID() + "_Review", 1000000);
					}
				} break;

			case PACKET.C2G_PROCESS_EVENT_ACK:
				{
					C2G_PROCESS_EVENT_ACK ack = Recive<C2G_PROCESS_EVENT_ACK>(packetParam);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else if (ack.Process_Event != null)
					{
						// A success with a null Process_Event leaves the event data unchanged.
						CSingleton<CEventManager>.GetInst.SettingServerData(ack);
					}
				} break;

			case PACKET.C2G_TR_ACCESSTIME_REWARD_ACK:
				{
					C2G_TR_ACCESSTIME_REWARD_ACK ack = Recive<C2G_TR_ACCESSTIME_REWARD_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else if (ack.Item1_Value != 0)
					{
						// A successful reply with Item1_Value 0 stores nothing.
						CSingleton<CAsscessTimeManager>.GetInst.SetRewardAck(ack);
					}
				} break;

			// 길드 설립
			case PACKET.C2G_GUILD_BUILD_ACK:
				{
					C2G_GUILD_BUILD_ACK ack = Recive<C2G_GUILD_BUILD_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// Some guild creation errors have their own popups. GUILD_T_DATA_SAME and
						// GUILD_T_DATA_SAME2 share one text.
						if (ack.Result == (int)ERR_CODE.GUILD_LEVEL_FAIL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1976),
							CSingleton<CStringManager>.GetInst.GetString(1994),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else if (ack.Result == (int)ERR_CODE.GUILD_NAME_FAIL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1976),
							CSingleton<CStringManager>.GetInst.GetString(1995),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else if (ack.Result == (int)ERR_CODE.GUILD_CASH_FAIL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1976),
							CSingleton<CStringManager>.GetInst.GetString(1996),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else if (ack.Result == (int)ERR_CODE.GUILD_T_DATA_SAME)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2016),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else if (ack.Result == (int)ERR_CODE.GUILD_T_DATA_SAME2)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2016),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						// On success the created guild is applied from the whole ack.
						CSingleton<CGuildManager>.GetInst.GuildCreateSetting(ack);
					}
				} break;

			// 길드 정보 요청
			case PACKET.C2G_GUILD_INFO_ACK:
				{
					// The guild replies from here on close the overlay first, report most failures
					// through ErrorPopup and return, and pass the ack to one CGuildManager method
					// on success.
					C2G_GUILD_INFO_ACK ack = Recive<C2G_GUILD_INFO_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildInfoAck(ack);
					}
				} break;

			// 길드 검색
			case PACKET.C2G_GUILD_FIND_ACK:
				{
					C2G_GUILD_FIND_ACK ack = Recive<C2G_GUILD_FIND_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildFindSetting(ack);
					}
				} break;

			// 길드 신청
			case PACKET.C2G_GUILD_REQUEST_ACK:
				{
					C2G_GUILD_REQUEST_ACK ack = Recive<C2G_GUILD_REQUEST_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						if (ack.Result == (int)ERR_CODE.GUILD_R_COUNT_FAIL)
						{
							// The count and full-guild failures have fixed popups. The level
							// failure also passes the guild manager's info request as a callback.
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1972),
							CSingleton<CStringManager>.GetInst.GetString(1989),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else if (ack.Result == (int)ERR_CODE.GUILD_T_DATA_FULL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1974),
							CSingleton<CStringManager>.GetInst.GetString(1992),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else if (ack.Result == (int)ERR_CODE.GUILD_LEVEL_FAIL)
						{
							// The level popup for a guild request also passes a delegate that asks
							// for the guild info again.
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1974),
							CSingleton<CStringManager>.GetInst.GetString(1994),
							CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, CSingleton<CGuildManager>.GetInst.SendGetGuildInfoDelegate);
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildRequestSetting(ack);
					}
				} break;

			// 길드 멤버 정보
			case PACKET.C2G_GUILD_MEMBERINFO_ACK:
				{
					C2G_GUILD_MEMBERINFO_ACK ack = Recive<C2G_GUILD_MEMBERINFO_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildMemberList(ack);
					}
				} break;

			// 길드 자동 가입 설정 / 해제
			case PACKET.C2G_GUILD_JOIN_TYPE_ACK:
				{
					C2G_GUILD_JOIN_TYPE_ACK ack = Recive<C2G_GUILD_JOIN_TYPE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildJoinType(ack);
					}
				} break;

			// 길드 가입 신청 리스트
			case PACKET.C2G_GUILD_REQUEST_LIST_ACK:
				{
					C2G_GUILD_REQUEST_LIST_ACK ack = Recive<C2G_GUILD_REQUEST_LIST_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildRequestListSetting(ack);
					}
				} break;

			// 길드 가입 승낙 / 거절
			case PACKET.C2G_GUILD_JOIN_ACK:
				{
					C2G_GUILD_JOIN_ACK ack = Recive<C2G_GUILD_JOIN_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						if (ack.Result == (int)ERR_CODE.GUILD_LEVEL_FAIL)
						{
							// The level failure popup is followed by removing the request from the
							// town guild info window. The indexer requires that window to be
							// registered.
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1982),
							CSingleton<CStringManager>.GetInst.GetString(1994),
							CSingleton<CStringManager>.GetInst.GetString(836)
							);
							(INGUIWinMgr.GetInst.MemWinList["CNGUITownGuildInfoWin"] as CNGUITownGuildInfoWin).DeleteRequestUserData();
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildJoinSetting(ack);
					}
				} break;

			// 길드 탈퇴
			case PACKET.C2G_GUILD_WITHDRAWAL_ACK:
				{
					C2G_GUILD_WITHDRAWAL_ACK ack = Recive<C2G_GUILD_WITHDRAWAL_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildWithdrawalSetting(ack);
					}
				} break;

			// 길드 소개글 변경
			case PACKET.C2G_GUILD_TEXT_UPDATE_ACK:
				{
					C2G_GUILD_TEXT_UPDATE_ACK ack = Recive<C2G_GUILD_TEXT_UPDATE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// The cash and guild-info failures show the same popup text.
						if (ack.Result == (int)ERR_CODE.GUILD_CASH_FAIL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1976),
							CSingleton<CStringManager>.GetInst.GetString(1996),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else if (ack.Result == (int)ERR_CODE.GUILD_INFO_FAIL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1976),
							CSingleton<CStringManager>.GetInst.GetString(1996),
							CSingleton<CStringManager>.GetInst.GetString(836));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildTextChangeSetting(ack);
					}
				} break;

			// 길드 해체
			case PACKET.C2G_GUILD_DISBAND_ACK:
				{
					C2G_GUILD_DISBAND_ACK ack = Recive<C2G_GUILD_DISBAND_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildDisBandSetting(ack);
					}
				} break;

			// 길드 가입 신청 취소
			case PACKET.C2G_GUILD_REQUEST_CANCEL_ACK:
				{
					C2G_GUILD_REQUEST_CANCEL_ACK ack = Recive<C2G_GUILD_REQUEST_CANCEL_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildJoinCancelSetting(ack);
					}
				} break;

			// 길드위임
			case PACKET.C2G_GUILD_MASTER_ACK:
				{
					C2G_GUILD_MASTER_ACK ack = Recive<C2G_GUILD_MASTER_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildMaster(ack);
					}
				} break;

			// 길드 출근
			case PACKET.C2G_GUILD_AGIT_ATTENDANCE_ACK:
				{
					C2G_GUILD_AGIT_ATTENDANCE_ACK ack = Recive<C2G_GUILD_AGIT_ATTENDANCE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildAttendance(ack);
					}
				} break;

			// 길드 퍼즐 열기
			case PACKET.C2G_GUILD_PUZZLE_DRAW_ACK:
				{
					C2G_GUILD_PUZZLE_DRAW_ACK ack = Recive<C2G_GUILD_PUZZLE_DRAW_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// The gallon shortage shows its own popup and then falls through to break.
						// Other errors return.
						if (ack.Result == (int)ERR_CODE.GUILD_GALLON_FAIL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2130),
							CSingleton<CStringManager>.GetInst.GetString(1844));

						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
							return;
						}
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildPuzzle(ack);
					}
				} break;

			// 길드 잔 만들기
			case PACKET.C2G_GUILD_COIN_MAKE_ACK:
				{
					C2G_GUILD_COIN_MAKE_ACK ack = Recive<C2G_GUILD_COIN_MAKE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// The gallon result is applied before the coin and experience values are
						// logged.
						CSingleton<CGuildManager>.GetInst.SetMakeGallon(ack);

						Debug.Log("C2G_GUILD_COIN_MAKE_ACK");
						Debug.Log("Get gallon = " + ack.Coin);
						Debug.Log("Get ext = " + ack.Exp);
					}
				} break;

			// 길드마켓 거래
			case PACKET.C2G_GUILD_MARKET_BUY_ACK:
				{
					C2G_GUILD_MARKET_BUY_ACK ack = Recive<C2G_GUILD_MARKET_BUY_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// The market purchase is applied and then mail is refreshed.
						CSingleton<CGuildManager>.GetInst.SetGuildMarketBuy(ack);
						CSingleton<CMailManager>.GetInst.AskMailAnew();
					}
				} break;

			// 길드 gold 기부
			case PACKET.C2G_GUILD_GOLD_DONATE_ACK:
				{
					C2G_GUILD_GOLD_DONATE_ACK ack = Recive<C2G_GUILD_GOLD_DONATE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildGiveGold(ack);
					}
				} break;

			// 길드 스킬 장착
			case PACKET.C2G_GUILD_SKILL_EQUIP_ACK:
				{
					C2G_GUILD_SKILL_EQUIP_ACK ack = Recive<C2G_GUILD_SKILL_EQUIP_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildSkillPaket(ack);
					}
				} break;

			// 길드 시설 건설
			case PACKET.C2G_GUILD_AGIT_UPGRADE_ACK:
				{
					C2G_GUILD_AGIT_UPGRADE_ACK ack = Recive<C2G_GUILD_AGIT_UPGRADE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildBuildingUpgrade(ack);
					}
				} break;

			// 길드 자진 탈퇴 요청
			case PACKET.C2G_GUILD_OUT_ACK:
				{
					C2G_GUILD_OUT_ACK ack = Recive<C2G_GUILD_OUT_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildOut(ack);
					}
				} break;

			// 길드 자진 탈퇴 신청 결과
			case PACKET.C2G_GUILD_OUT_RESULT_ACK:
				{
					C2G_GUILD_OUT_RESULT_ACK ack = Recive<C2G_GUILD_OUT_RESULT_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.SetGuildOutResult(ack);
					}
				} break;

			// 길드 초기화
			case PACKET.C2G_GUILD_INIT_ACK:
				{
					C2G_GUILD_INIT_ACK ack = Recive<C2G_GUILD_INIT_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildInitSetting(ack);
					}
				} break;

			case PACKET.C2G_GUILD_POSITION_CHANGE_ACK:
				{
					C2G_GUILD_POSITION_CHANGE_ACK ack = Recive<C2G_GUILD_POSITION_CHANGE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						CSingleton<CGuildManager>.GetInst.GuildPostionChange(ack);
					}
					
				} break;

			case PACKET.C2G_GUILD_BATTLE_INFO_ACK:
				{
					Debug.Log("C2G_GUILD_BATTLE_INFO_ACK");

					C2G_GUILD_BATTLE_INFO_ACK ack = Recive<C2G_GUILD_BATTLE_INFO_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// Battle info and the joining members are stored before the ready window
						// opens.
						CSingleton<CGuildBattleManager>.GetInst.SetGuildBattleInfo(ack.GuildBattleInfo, ack.GuildBattleJoinMember);
						INGUIWinMgr.GetInst.OpenWindow("CNGUIGuildBattleReadyUI", null);
					}
				} break;

			case PACKET.C2G_GUILD_BATTLE_START_ACK:
				{
					C2G_GUILD_BATTLE_START_ACK ack = Recive<C2G_GUILD_BATTLE_START_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// The indexer requires the attack formation window to be registered.
						if (INGUIWinMgr.GetInst.MemWinList["CGUIGuildBattleFormationAttack"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIGuildBattleFormationAttack"] as CGUIGuildBattleFormationAttack).BattleChackOK();
						}
					}
				} break;

			case PACKET.C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK:
				{
					C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK ack = Recive<C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					// The event dungeon update is not checked for a result. It is applied after
					// the overlay closes.
					CSingleton<CEventManager>.GetInst.EventDungeonDataUpdate(ack);
				} break;

			case PACKET.C2G_PLAY_EVENT_DUNGEON_REWARD_ACK:
				{
					C2G_PLAY_EVENT_DUNGEON_REWARD_ACK ack = Recive<C2G_PLAY_EVENT_DUNGEON_REWARD_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// The event dungeon reward is applied before mail is refreshed.
						CSingleton<CEventManager>.GetInst.EventDunRewardAck(ack);
						CSingleton<CMailManager>.GetInst.AskMailAnew();
					}
				} break;

			case PACKET.C2G_USER_TUTORIAL_ACK:
				{
					C2G_USER_TUTORIAL_ACK ack = Recive<C2G_USER_TUTORIAL_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The new tutorial bits replace the stored value before the stage checks
						// below read it.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial = ack.SideTutorial;

						Debug.Log("C2G_USER_TUTORIAL_ACK = " + ack.SideTutorial);

						// Tutorial is a bit field. Each stage starts when its "reached" bit is set
						// and its "done" bit is clear: 8 and 16 for soldier enchant, 64 and 128
						// for items, 256 and 512 for the skill book. Only the first matching stage
						// starts, and each one turns auto battle off.
						if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 8L) == 8L
							&& (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 16L) == 0)
						{
							CBattleManager.Get.SetMecro(false);
							CSingleton<CSoldierEnchantTutorialManager>.GetInst.InitTutorial();
						}
						else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 64L) == 64L
							   && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 128L) == 0)
						{
							CBattleManager.Get.SetMecro(false);
							CSingleton<CItemTutorialManager>.GetInst.InitTutorial();
						}
						else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 256L) == 256L
							   && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 512L) == 0)
						{
							Dictionary<string, string> eventValues = new Dictionary<string, string>();

							eventValues.Add("af_success", "true");

							AppsFlyer.trackRichEvent("af_tutorial_completion", eventValues);
							CBattleManager.Get.SetMecro(false);
							CSingleton<CSkillBookTutorialManager>.GetInst.InitTutorial();
						}
						
						// Granted items are null-checked and entries with item_pk 0 are skipped.
						// The soldier array below has no null check.
						if (ack.ItemData != null)
						{
							for (int i = 0; i < ack.ItemData.Length; ++i)
							{
								SItemData tempItem = ack.ItemData[i];
								if (tempItem.item_pk != 0)
								{
									CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(tempItem, true);
								}
							}
						}

						for (int i = 0; i < ack.SoldierData.Length; ++i)
						{
							SSoldierData tempSoldier = ack.SoldierData[i];
							if (tempSoldier.soldier_pk != 0)
							{
								CSoldierDataBase tempData = CSingleton<CSoldierDataManager>.GetInst.ServerSoldierDataPasing(tempSoldier);
								CSingleton<CSoldierDataManager>.GetInst.ChangeSoldier(tempSoldier.soldier_pk, tempData);
							}
						}
					}
				} break;

			case PACKET.C2G_PLAY_EVENT_SPIN_ROLLETE_ACK:
				{
					C2G_PLAY_EVENT_SPIN_ROLLETE_ACK ack = Recive<C2G_PLAY_EVENT_SPIN_ROLLETE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else if (INGUIWinMgr.GetInst.MemWinList["CGUIEventUI_Roulette"].MemOpen)
					{
						// The buy count and mail are updated only while the roulette window is
						// open. The window receives Index minus one, so server index 1 selects
						// position 0.
						CSingleton<CEventManager>.GetInst.MemEventRoultte.BuyCnt = ack.Buy_count;
						CSingleton<CMailManager>.GetInst.AskMailAnew();
						(INGUIWinMgr.GetInst.MemWinList["CGUIEventUI_Roulette"] as CGUIEventUI_Roulette).SelectPosition(ack.Index - 1);
					}
				} break;

			case PACKET.C2G_GROW_PACKAGE_LOAD_ACK:
				{
					C2G_GROW_PACKAGE_LOAD_ACK ack = Recive<C2G_GROW_PACKAGE_LOAD_ACK>(packetParam);
					// The grow package state is not checked for a result, and the overlay is not
					// closed.
					CSingleton<CEventManager>.GetInst.SetGrowPackageState(ack);
				} break;

			case PACKET.C2G_GROW_PACKAGE_REWARD_ACK:
				{
					C2G_GROW_PACKAGE_REWARD_ACK ack = Recive<C2G_GROW_PACKAGE_REWARD_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						Debug.Log((ERR_CODE)ack.Result);
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						Debug.Log("보상 받음!!!!");
						// The grow package reward is applied before mail is refreshed.
						CSingleton<CEventManager>.GetInst.GetGrowPackageReward(ack);
						CSingleton<CMailManager>.GetInst.AskMailAnew();
					}
				} break;

			// 치트
			case PACKET.C2G_CHEAT_PLAY_EVENT_ACK:
				{
					C2G_CHEAT_PLAY_EVENT_ACK ack = Recive<C2G_CHEAT_PLAY_EVENT_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Piece count and buy count replace the event values. Roulette count and
						// buy count replace the roulette values.
						CSingleton<CEventManager>.GetInst.MemEventType1.CostValue = ack.Piece.count;
						CSingleton<CEventManager>.GetInst.MemEventType1.ListCount = ack.Piece.buy_count;

						CSingleton<CEventManager>.GetInst.MemEventRoultte.count = ack.Roulette.count;
						CSingleton<CEventManager>.GetInst.MemEventRoultte.BuyCnt = ack.Roulette.buy_count;
					}
				} break;

			case PACKET.C2G_CHEAT_CARAT_ACCRUE_ACK:
				{
					C2G_CHEAT_CARAT_ACCRUE_ACK ack = Recive<C2G_CHEAT_CARAT_ACCRUE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The cheat replaces the accrued carat total with the server's value.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.CashSavePoint = ack.AccrueCarat;
					}
				} break;

			case PACKET.C2G_CHEAT_SIEGEKEY_RESET_ACK:
				{
					C2G_CHEAT_SIEGEKEY_RESET_ACK ack = Recive<C2G_CHEAT_SIEGEKEY_RESET_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The cheat key reset replaces the key data only.
						CSingleton<CPlayerManager>.GetInst.SetKeyData(ack.KeyData);
					}
				} break;


			case PACKET.C2G_SIEGEKEY_RESET_ACK:
				{
					C2G_SIEGEKEY_RESET_ACK ack = Recive<C2G_SIEGEKEY_RESET_ACK>(packetParam);
					Debug.Log("C2G_SIEGEKEY_RESET_ACK = " + ack.Result);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// UpdateCash is applied through ChangeCash before the key data is
						// replaced.
						CSingleton<CPlayerManager>.GetInst.ChangeCash(ack.UpdateCash);
						CSingleton<CPlayerManager>.GetInst.SetKeyData(ack.KeyData);
					}
				} break;

			// 치트 끝

			case PACKET.C2G_CLIENT_OPEN_FLAGS:
				{
					C2G_CLIENT_OPEN_FLAGS ack = Recive<C2G_CLIENT_OPEN_FLAGS>(packetParam);

					// The content and play-event open flags from the server replace the content
					// manager's lists.
					CSingleton<CContentOpenManager>.GetInst.MemContentOpenList = ack.ContentsFlags;
					CSingleton<CContentOpenManager>.GetInst.MemEventOpenList = ack.PlayEventFlags;
				} break;

			case PACKET.C2G_CHEAT_GUILD_UPDATE_ACK:
				{
					C2G_CHEAT_GUILD_UPDATE_ACK ack = Recive<C2G_CHEAT_GUILD_UPDATE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The guild level is cast to short. Experience and the player's gallon
						// count are replaced.
						CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel = (short)ack.Level;
						CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemExp = ack.Exp;
						CSingleton<CPlayerManager>.GetInst.PlayerGallon = ack.Coin;
					}
				} break;

			case PACKET.C2G_GOOGLE_QUEST_REWARD_ACK:
				{
					// The overlay closes before decoding. A success only logs.
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					C2G_GOOGLE_QUEST_REWARD_ACK ack = Recive<C2G_GOOGLE_QUEST_REWARD_ACK>(packetParam);

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					CLog.LogD("구글퀘 보상받음 확인!");
				} break;

			case PACKET.C2G_REQUEST_SOLDIER_VISITORBOOK_ACK:
				{
					C2G_REQUEST_SOLDIER_VISITORBOOK_ACK ack = null;
					ack = Recive<C2G_REQUEST_SOLDIER_VISITORBOOK_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						if (ack.Result == (int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST ||
							ack.Result == (int)ERR_CODE.E_SOLDIER_EMPTY_BOARD)
						{
							// A missing board and an empty board show the same popup.
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
								CSingleton<CStringManager>.GetInst.GetString(1843),
								CSingleton<CStringManager>.GetInst.GetString(2546),
								CSingleton<CStringManager>.GetInst.GetString(1844));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						// The visitor book data is stored from the whole ack.
						CSingleton<CSoldierBoardManager>.GetInst.SetData(ack);
					}
				} break;

			case PACKET.C2G_WRITE_SOLDIER_VISITORBOOK_ACK:
				{
					C2G_WRITE_SOLDIER_VISITORBOOK_ACK ack = null;
					ack = Recive<C2G_WRITE_SOLDIER_VISITORBOOK_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The player's new comment is inserted from the whole ack.
						CSingleton<CSoldierBoardManager>.GetInst.SetInsertMyComment(ack);
					}
				} break;

			case PACKET.C2G_LIKE_SOLDIER_VISITORBOOK_ACK:
				{
					C2G_LIKE_SOLDIER_VISITORBOOK_ACK ack = null;
					ack = Recive<C2G_LIKE_SOLDIER_VISITORBOOK_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						if (ack.Result == (int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
								CSingleton<CStringManager>.GetInst.GetString(1843),
								CSingleton<CStringManager>.GetInst.GetString(2533),
								CSingleton<CStringManager>.GetInst.GetString(1844));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						// The like result is applied from the whole ack.
						CSingleton<CSoldierBoardManager>.GetInst.SetLike(ack);
					}
				} break;

			case PACKET.C2G_REPORT_SOLDIER_VISITORBOOK_ACK:
				{
					C2G_REPORT_SOLDIER_VISITORBOOK_ACK ack = null;
					ack = Recive<C2G_REPORT_SOLDIER_VISITORBOOK_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						if (ack.Result == (int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
								CSingleton<CStringManager>.GetInst.GetString(1843),
								CSingleton<CStringManager>.GetInst.GetString(2539),
								CSingleton<CStringManager>.GetInst.GetString(1844));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						// The report result is applied from the whole ack.
						CSingleton<CSoldierBoardManager>.GetInst.SetReport(ack);
					}
				} break;

			case PACKET.C2G_DELETE_SOLDIER_VISITORBOOK_ACK:
				{
					C2G_DELETE_SOLDIER_VISITORBOOK_ACK ack = Recive<C2G_DELETE_SOLDIER_VISITORBOOK_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The player's comment is removed using the whole ack.
						CSingleton<CSoldierBoardManager>.GetInst.DeleteMyComment(ack);
					}
				} break;

			// 접속일 보상받기
			case PACKET.C2G_USER_DATA_REWARD_ATTENDANCE_ACK:
				{
					// 복귀자
					C2G_USER_DATA_REWARD_ATTENDANCE_ACK ack = Recive<C2G_USER_DATA_REWARD_ATTENDANCE_ACK>(packetParam);

					// The returning-user reward number and date are stored without a result check.
					CSingleton<CPlayerManager>.GetInst.ReturnUserRewardNum = ack.Comeback_RewardNum;

					CSingleton<CPlayerManager>.GetInst.ReturnUserRewardTime = ack.Comeback_RewardDate;
				} break;

			case PACKET.C2G_USER_DATA_NEW_ATTENDANCE_ACK:
				{
					// 신규유저
					C2G_USER_DATA_NEW_ATTENDANCE_ACK ack = Recive<C2G_USER_DATA_NEW_ATTENDANCE_ACK>(packetParam);

					// The new-user reward number and date are stored without a result check.
					CSingleton<CPlayerManager>.GetInst.NewUserRewardNum = ack.NewUser_RewardNum;

					CSingleton<CPlayerManager>.GetInst.NewUserRewardTime = ack.NewUser_RewardDate;
				} break;

			case PACKET.C2G_COMEBACKUSER_REWARD_ACK:
				{
					C2G_COMEBACKUSER_REWARD_ACK ack = Recive<C2G_COMEBACKUSER_REWARD_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// 복귀자 옛날
						if (ack.Result == (int)ERR_CODE.ATTEN_COMEBACK_OLD)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2580),
							CSingleton<CStringManager>.GetInst.GetString(1844));
						}
						// 보상 없는 경우(주간,월간)
						else if (ack.Result == (int)ERR_CODE.ATTEN_COM_EMPTY_WEEK_MONTH)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2582),
							CSingleton<CStringManager>.GetInst.GetString(1844));
						}
						// 출석보상 받기
						else if (ack.Result == (int)ERR_CODE.ATTEN_COM_NOT_AVAIL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2573),
							CSingleton<CStringManager>.GetInst.GetString(1844));
						}
						// 보상 없는 경우(누적)
						else if (ack.Result == (int)ERR_CODE.ATTEN_COM_EMPTY_COUNT)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2583),
							CSingleton<CStringManager>.GetInst.GetString(1844));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						// On success the returning-user reward number and date are replaced and
						// mail is refreshed. The event popup is refreshed only if it is registered
						// and open.
						CSingleton<CPlayerManager>.GetInst.ReturnUserRewardNum = ack.Reward_Num;
						CSingleton<CPlayerManager>.GetInst.ReturnUserRewardTime = ack.Reward_Date;
						CSingleton<CMailManager>.GetInst.AskMailAnew();

						if(INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUIEventType4") 
						&& INGUIWinMgr.GetInst.MemPopupList["CGUIEventType4"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemPopupList["CGUIEventType4"] as CGUIEventType4).GetRewardSetting();
						}
					}
				} break;

			case PACKET.C2G_NEWUSER_REWARD_ACK:
				{
					C2G_NEWUSER_REWARD_ACK ack = Recive<C2G_NEWUSER_REWARD_ACK>(packetParam);

					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						// 신규자 옛날
						if (ack.Result == (int)ERR_CODE.ATTEN_NEWUSER_OLD)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2581),
							CSingleton<CStringManager>.GetInst.GetString(1844));
						}
							// 보상 없는 경우(주간,월간)
						else if (ack.Result == (int)ERR_CODE.ATTEN_COM_EMPTY_WEEK_MONTH)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2582),
							CSingleton<CStringManager>.GetInst.GetString(1844));
						}
							// 출석보상 받기
						else if (ack.Result == (int)ERR_CODE.ATTEN_COM_NOT_AVAIL)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2573),
							CSingleton<CStringManager>.GetInst.GetString(1844));
						}
							// 보상 없는 경우(누적)
						else if (ack.Result == (int)ERR_CODE.ATTEN_COM_EMPTY_COUNT)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2583),
							CSingleton<CStringManager>.GetInst.GetString(1844));
						}
						else
						{
							ErrorPopup((ERR_CODE)ack.Result);
						}
					}
					else
					{
						// The new-user reward follows the same steps as the returning-user reward,
						// with its own fields and popup.
						CSingleton<CPlayerManager>.GetInst.NewUserRewardNum = ack.Reward_Num;
						CSingleton<CPlayerManager>.GetInst.NewUserRewardTime = ack.Reward_Date;
						CSingleton<CMailManager>.GetInst.AskMailAnew();

						if(INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUIEventType5") && INGUIWinMgr.GetInst.MemPopupList["CGUIEventType5"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemPopupList["CGUIEventType5"] as CGUIEventType5).GetRewardSetting();
						}
					}
				} break;

			case PACKET.C2G_GUILD_BATTLE_DEFENCE_SETTING_ACK:
				{
					C2G_GUILD_BATTLE_DEFENCE_SETTING_ACK ack = Recive<C2G_GUILD_BATTLE_DEFENCE_SETTING_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// After the defence formation is accepted, its window closes and
						// SendGuildBattleInfo asks for the battle info again. That reply is
						// handled by the battle info case.
						INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleFormationDefence");
						SendGuildBattleInfo();
					}
				} break;

			case PACKET.C2G_GUILD_BATTLE_RANK_ACK:
				{
					Debug.Log("C2G_GUILD_BATTLE_RANK_ACK");
					C2G_GUILD_BATTLE_RANK_ACK ack = Recive<C2G_GUILD_BATTLE_RANK_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// The rank list is stored before the rank popup opens.
						CSingleton<CGuildBattleManager>.GetInst.SetRankInfo(ack.GuildBattleRank);
						INGUIWinMgr.GetInst.OpenWindow("CGUIGuildBattleRankPopup", null);
					}
				} break;

			case PACKET.C2G_GUILD_BATTLE_OCCUPY_INFO_ACK:
				{
					Debug.Log("C2G_GUILD_BATTLE_OCCUPY_INFO_ACK");

					C2G_GUILD_BATTLE_OCCUPY_INFO_ACK ack = Recive<C2G_GUILD_BATTLE_OCCUPY_INFO_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// Enemy score, ally score and occupy info are stored before the enter
						// window opens.
						CSingleton<CGuildBattleManager>.GetInst.SetEnemyScore(ack.EnemyGuildScore);
						CSingleton<CGuildBattleManager>.GetInst.SetAllyScore(ack.MyGuildScore);
						CSingleton<CGuildBattleManager>.GetInst.SetOccupy(ack.GuildOccupyInfo);

						INGUIWinMgr.GetInst.OpenWindow("CNGUIGuildBattleEnterUI", null);
					}
				} break;

			case PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK:
				{
					Debug.Log("C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK");

					C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK ack = Recive<C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						// The defence data from the reply is passed as the popup's open argument.
						INGUIWinMgr.GetInst.OpenWindow("CGUIGuildBattleEnterUI_Popup", ack.GuildBattleDefence);
					}
				} break;

			case PACKET.C2G_GUILD_BATTLE_OCCUPY_ACK:
				{
					Debug.Log("C2G_GUILD_BATTLE_OCCUPY_ACK");

					C2G_GUILD_BATTLE_OCCUPY_ACK ack = Recive<C2G_GUILD_BATTLE_OCCUPY_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
						return;
					}
					else
					{
						Debug.Log("ack.OccupyPoint" + ack.OccupyPoint);

						// A 30-second delay is set before the next occupy attempt.
						CSingleton<CGuildBattleManager>.GetInst.MemDelayTime = 30f;

						if (CSingleton<CFrameManager>.GetInst.GetNowScene() is CFrameGuildBattle)
						{
							// In the guild battle scene, the reward waits for the occupy
							// notification, which consumes this flag. In other scenes, a popup is
							// shown and the entry popup is closed.
							CSingleton<CGuildBattleManager>.GetInst.MemACKPacket = true;
						}
						else
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(1446),
							CSingleton<CStringManager>.GetInst.GetString(2627),
							CSingleton<CStringManager>.GetInst.GetString(1448));

							INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleEnterUI_Popup");
						}
					}
				} break;

			case PACKET.C2G_GUILD_BATTLE_OCCUPY_NTF:
				{
					Debug.Log("C2G_GUILD_BATTLE_OCCUPY_NTF");
					C2G_GUILD_BATTLE_OCCUPY_NTF ack = Recive<C2G_GUILD_BATTLE_OCCUPY_NTF>(packetParam);
					// The occupy info is stored before the reward check, so it updates in every
					// scene.
					CSingleton<CGuildBattleManager>.GetInst.SetOccupy(ack.GuildOccupyInfo);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					
					// The reward starts only if an occupy reply raised the flag first. The flag is
					// cleared so the reward runs once.
					if(CSingleton<CFrameManager>.GetInst.GetNowScene() is CFrameGuildBattle
					&& CSingleton<CGuildBattleManager>.GetInst.MemACKPacket)
					{
						CSingleton<CGuildBattleManager>.GetInst.MemACKPacket = false;
						(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameGuildBattle).StartBattleReward();
					}
				} break;

			case PACKET.C2G_GUILD_BATTLE_TIME_NTF:
				{
					C2G_GUILD_BATTLE_TIME_NTF ack = Recive<C2G_GUILD_BATTLE_TIME_NTF>(packetParam);

					CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleTime = ack.BattleTime;
					CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleEndTime = ack.BattleEndTime;

					// The reset time is 23:59:59 on the current server-clock date.
					CSingleton<CGuildBattleManager>.GetInst.MemResetBattleTime = new DateTime(CSingleton<CTimeManager>.GetInst.GetNowTime().Year,
																					CSingleton<CTimeManager>.GetInst.GetNowTime().Month,
																					CSingleton<CTimeManager>.GetInst.GetNowTime().Day,
																					23,
																					59,
																					59);
				} break;

			case PACKET.C2G_ACCOUNT_EMAIL_INSERT_ACK:
				{
					C2G_ACCOUNT_EMAIL_INSERT_ACK ack = Recive<C2G_ACCOUNT_EMAIL_INSERT_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// A successful email insert sets the player's FaceBookEmail flag.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.FaceBookEmail = true;
					}
				} break;

			case PACKET.C2G_ACCOUNT_EMAIL_INFO_ACK:
				{
					C2G_ACCOUNT_EMAIL_INFO_ACK ack = Recive<C2G_ACCOUNT_EMAIL_INFO_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// A FaceBook value of 1 sets the email flag. Any other value clears it.
						if (ack.FaceBook == 1)
						{
							CSingleton<CPlayerManager>.GetInst.MemPlayerData.FaceBookEmail = true;
						}
						else
						{
							CSingleton<CPlayerManager>.GetInst.MemPlayerData.FaceBookEmail = false;
						}
					}
				} break;

			case PACKET.C2G_FRIEND_REFER_INFO_ACK:
				{
					C2G_FRIEND_REFER_INFO_ACK ack = Recive<C2G_FRIEND_REFER_INFO_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The referral codes, the invite count and the reward state are all
						// replaced with the server's values.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.UniqueCode = ack.unique_code;
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.ReferCode = ack.refer_code;
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteCount = ack.count;
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteRewardSt = ack.rewardstate;
					}
				} break;

			case PACKET.C2G_FRIEND_REFER_CODE_INSERT_ACK:
				{
					C2G_FRIEND_REFER_CODE_INSERT_ACK ack = Recive<C2G_FRIEND_REFER_CODE_INSERT_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
					Debug.Log("ack.Result = " + ack.Result);
					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// This fixed string marks the referral code as registered. The server's
						// code is not stored.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.ReferCode = "registerCode";

						INGUIWinMgr.GetInst.ClouseWindow("CGUIFriendWindow");

						string tempRewardCode = CSingleton<CStringManager>.GetInst.GetString(2776);

						if (!string.IsNullOrEmpty(tempRewardCode))
						{
							// uint.Parse throws if the string is not a number. Only null or empty
							// strings are checked first.
							uint rewardKey = uint.Parse(tempRewardCode);
							
							if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUIGetItemPopup"))
							{
								// The mail reward entry supplies the icon and the localized text.
								// The popup is read from MemPopupList only after the ContainsKey
								// check above.
								CMailRewardData mailRewardData = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData(rewardKey);
								(INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(9, rewardKey);
								INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup",
									new GoMailRewardData(CSingleton<CStringManager>.GetInst.GetString(1826), mailRewardData.IconNumber, mailRewardData.Text[(int)CStringManager.MemStringType], CSingleton<CStringManager>.GetInst.GetString(1828)));
							}
						}
					}
				} break;

			case PACKET.C2G_FRIEND_REFER_REWARD_ACK:
				{
					C2G_FRIEND_REFER_REWARD_ACK ack = Recive<C2G_FRIEND_REFER_REWARD_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// The invite reward state is replaced, mail is refreshed, and the friend
						// window's reward popup opens if the window is open.
						CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteRewardSt = ack.rewardstate;
						CSingleton<CMailManager>.GetInst.AskMailAnew();

						if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).RewardPopup();
						}
					}
				} break;

			case PACKET.C2G_USER_SOLDIERINVEN_UPGRADE_ACK:
				{
					C2G_USER_SOLDIERINVEN_UPGRADE_ACK ack = Recive<C2G_USER_SOLDIERINVEN_UPGRADE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Cash is replaced with the server's value before the soldier inventory
						// size is updated.
						CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.ChangeCash;
						// The new soldier inventory size is narrowed to int from the server value.
						CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount = (int)ack.ChangeSoldierInven;

						if (INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin).SetDataUpdate();
						}
					}
				} break;

			case PACKET.C2G_USER_ITEMINVEN_UPGRADE_ACK:
				{
					C2G_USER_ITEMINVEN_UPGRADE_ACK ack = Recive<C2G_USER_ITEMINVEN_UPGRADE_ACK>(packetParam);
					CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

					if (ack.Result != (int)ERR_CODE.SUCCESS)
					{
						ErrorPopup((ERR_CODE)ack.Result);
					}
					else
					{
						// Cash and the item inventory count are replaced with the server's values.
						// The main inventory window then refreshes if it is open.
						CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.ChangeCash;
						CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount = ack.ChangeItemInven;

						if (INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"].MemOpen)
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin).SetDataUpdate();
						}
					}
				} break;
		}
	}
}
