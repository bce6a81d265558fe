// The stand-in game server's play events, from each user's event state and the game's event tables:
// the luna scrap exchange (EventType1: pieces for a mail reward), the level attainment rewards
// (EventType2: a mail reward once the level is reached), the roulette (EventType3: a spin draws a place
// by its percent, its reward to the mailbox) and the timed key rewards (KeyRewardData: the keys of the
// next step once its time since the last one has passed). A user starts with StartPieces pieces and
// StartSpins spins and the event cheat adds CheatPieces and CheatSpins (this stand-in's own amounts).
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	/// <summary>One user's play event state.</summary>
	public sealed class EventState
	{
		public SPlayEventCount Pieces;
		public SPlayEventCount Spins;
		public HashSet<int> LevelRewards = new HashSet<int>();
		/// <summary>The level the client last heard the level rewards' states at.</summary>
		public int LevelTold;
		public STR_KeyReward KeyReward;
	}

	public sealed partial class GameState
	{
		public const int StartPieces = 30, StartSpins = 3, CheatPieces = 30, CheatSpins = 3;

		private readonly Dictionary<long, EventState> m_Events = new Dictionary<long, EventState>();
		private readonly Random m_EventRandom = new Random();

		private void OnEvents()
		{
			ReadTable("EventType1", (p, br) => p.EventType1Load(br));
			ReadTable("EventType2", (p, br) => p.EventType2Load(br));
			ReadTable("EventType3", (p, br) => p.EventType3Load(br));
			ReadTable("KeyRewardData", (p, br) => p.LoadKeyRewardData(br));
			OnEvent<C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ>(PACKET.C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ, LunaPieceReward);
			OnEvent<C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ>(PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ, LevelUpReward);
			OnEvent<C2G_PLAY_EVENT_SPIN_ROLLETE_REQ>(PACKET.C2G_PLAY_EVENT_SPIN_ROLLETE_REQ, SpinRoulette);
			On<C2G_CHEAT_PLAY_EVENT_REQ>(PACKET.C2G_CHEAT_PLAY_EVENT_REQ, CheatPlayEvent);
			m_Handlers[PACKET.C2G_TR_KEYREWARD_REWARD_REQ] = (s, body) => KeyReward(s, ProtoLoader.DeserializeProtoObject<C2G_TR_KEYREWARD_REWARD_REQ>(body));
		}

		/// <summary>The event change a granted event request made, told to the client before its answer.</summary>
		private C2G_PLAY_EVENT_UPDATE_ACK m_EventUpdate;

		private void OnEvent<TReq>(PACKET request, Func<Session, TReq, object> handler)
		{
			m_Handlers[request] = (session, body) =>
			{
				m_EventUpdate = null;
				object answer = handler(session, ProtoLoader.DeserializeProtoObject<TReq>(body));
				List<KeyValuePair<PACKET, object>> answers = new List<KeyValuePair<PACKET, object>>();
				if (m_EventUpdate != null)
					answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_PLAY_EVENT_UPDATE_ACK, m_EventUpdate));
				answers.Add(new KeyValuePair<PACKET, object>(request + 1, FillDefaults(answer)));
				return answers;
			};
		}

		private EventState PlayEvents(User user)
		{
			EventState state;
			if (!m_Events.TryGetValue(user.Data.user_pk, out state))
			{
				state = new EventState { Pieces = new SPlayEventCount { count = StartPieces }, Spins = new SPlayEventCount { count = StartSpins }, LevelTold = user.Data.level, KeyReward = new STR_KeyReward { process_count = 1, lastrewardtime = DateTime.Now } };
				m_Events[user.Data.user_pk] = state;
			}
			return state;
		}

		/// <summary>
		/// The events' state the client loads after the user data: the event dungeon's (EventLoad) and these
		/// events' (level rewards: 0 not reached, 1 due, 2 taken).
		/// </summary>
		private C2G_PLAY_EVENT_LOAD_ACK PlayEventLoad(User user)
		{
			EventState state = PlayEvents(user);
			state.LevelTold = user.Data.level;
			C2G_PLAY_EVENT_LOAD_ACK ack = EventLoad(user);
			ack.LunaPiece = state.Pieces;
			ack.Roulette = state.Spins;
			ack.LevelUp = new SPlayEventLevelUp();
			foreach (CEventType2Data row in Tables.MemEventType2)
				ack.LevelUp.Info.Add(new SPlayEventLevelUpInfo { level = row.Level, state = state.LevelRewards.Contains(row.Index) ? 2 : user.Data.level >= row.Level ? 1 : 0 });
			return (C2G_PLAY_EVENT_LOAD_ACK)FillDefaults(ack);
		}

		/// <summary>
		/// After each request: a level the user reached since the client last heard (a battle's exp) makes the
		/// level rewards of the levels passed due, each told as the event update (type 4: level, state 1).
		/// </summary>
		private void AddLevelEventUpdates(Session session, List<KeyValuePair<PACKET, object>> answers)
		{
			if (session.User == null || answers == null)
				return;
			EventState state = PlayEvents(session.User);
			int level = session.User.Data.level;
			foreach (CEventType2Data row in Tables.MemEventType2)
			{
				if (row.Level > state.LevelTold && row.Level <= level && !state.LevelRewards.Contains(row.Index))
					answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_PLAY_EVENT_UPDATE_ACK, new C2G_PLAY_EVENT_UPDATE_ACK { type = 4, level_event_type = row.Level, level_event_state = 1 }));
			}
			state.LevelTold = Math.Max(state.LevelTold, level);
		}

		private object LunaPieceReward(Session session, C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ req)
		{
			CEventType1Data row = Tables.MemEventType1.Find(r => r.Index == req.Index);
			if (session.User == null || row == null)
				return new C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA };
			SPlayEventCount pieces = PlayEvents(session.User).Pieces;
			if (pieces.count < row.Price)
				return new C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH };
			pieces.count -= row.Price;
			pieces.buy_count++;
			AddMail(session.User, row.RewardCode, "Event");
			m_EventUpdate = new C2G_PLAY_EVENT_UPDATE_ACK { type = 1, value = pieces.count };
			return new C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK();
		}

		private object LevelUpReward(Session session, C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ req)
		{
			CEventType2Data row = Tables.MemEventType2.Find(r => r.Index == req.Index);
			if (session.User == null || row == null || session.User.Data.level < row.Level || !PlayEvents(session.User).LevelRewards.Add(row.Index))
				return new C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA };
			AddMail(session.User, row.RewardCode, "Event");
			m_EventUpdate = new C2G_PLAY_EVENT_UPDATE_ACK { type = 4, level_event_type = row.Level, level_event_state = 2 };
			return new C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK();
		}

		/// <summary>A spin draws a roulette place by the places' percents; the answer's index is the place's (from 1).</summary>
		private object SpinRoulette(Session session, C2G_PLAY_EVENT_SPIN_ROLLETE_REQ req)
		{
			if (session.User == null || Tables.MemRouletteRewardData.Count == 0)
				return new C2G_PLAY_EVENT_SPIN_ROLLETE_ACK { Result = (int)ERR_CODE.NO_DATA };
			SPlayEventCount spins = PlayEvents(session.User).Spins;
			if (spins.count <= 0)
				return new C2G_PLAY_EVENT_SPIN_ROLLETE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, Buy_count = spins.buy_count };
			int total = 0;
			foreach (CRouletteRewardData place in Tables.MemRouletteRewardData)
				total += place.Percent;
			int draw = m_EventRandom.Next(Math.Max(total, 1));
			CRouletteRewardData won = Tables.MemRouletteRewardData[Tables.MemRouletteRewardData.Count - 1];
			foreach (CRouletteRewardData place in Tables.MemRouletteRewardData)
			{
				if ((draw -= place.Percent) < 0) { won = place; break; }
			}
			spins.count--;
			spins.buy_count++;
			AddMail(session.User, won.RewardCode, "Event");
			m_EventUpdate = new C2G_PLAY_EVENT_UPDATE_ACK { type = 2, value = spins.count };
			return new C2G_PLAY_EVENT_SPIN_ROLLETE_ACK { Buy_count = spins.buy_count, Index = won.Index };
		}

		private object CheatPlayEvent(Session session, C2G_CHEAT_PLAY_EVENT_REQ req)
		{
			if (session.User == null)
				return new C2G_CHEAT_PLAY_EVENT_ACK { Result = (int)ERR_CODE.NO_DATA };
			EventState state = PlayEvents(session.User);
			state.Pieces.count += CheatPieces;
			state.Spins.count += CheatSpins;
			return new C2G_CHEAT_PLAY_EVENT_ACK { Piece = state.Pieces, Roulette = state.Spins };
		}

		/// <summary>The next timed key reward once its time since the last has passed; the new keys follow in a key answer.</summary>
		private List<KeyValuePair<PACKET, object>> KeyReward(Session session, C2G_TR_KEYREWARD_REWARD_REQ req)
		{
			List<KeyValuePair<PACKET, object>> answers = new List<KeyValuePair<PACKET, object>>();
			User user = session.User;
			EventState state = user == null ? null : PlayEvents(user);
			CKeyReward row;
			if (state == null || req.Index != state.KeyReward.process_count || !Tables.MemKeyRewardData.TryGetValue(req.Index, out row)
				|| DateTime.Now < state.KeyReward.lastrewardtime.AddSeconds(row.Time))
			{
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_TR_KEYREWARD_REWARD_ACK, FillDefaults(new C2G_TR_KEYREWARD_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA })));
				return answers;
			}
			Keys(user).key_count += row.Key;
			state.KeyReward = new STR_KeyReward { process_count = req.Index + 1, lastrewardtime = DateTime.Now };
			answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_KEY_LOAD_ACK, FillDefaults(new C2G_KEY_LOAD_ACK { KeyData = user.Key, ServerTime = DateTime.Now })));
			answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_TR_KEYREWARD_REWARD_ACK, new C2G_TR_KEYREWARD_REWARD_ACK { TR_KeyReward = state.KeyReward }));
			return answers;
		}
	}
}
