// The stand-in game server's account and general requests: the version check, the contents and events the
// game has switched on (sent after each log in), the account's e-mail and linked ids, the client's reports and
// home push text, the review's carats, the new-user and comeback attendance events, the grow package, the
// running events and the dungeon kill counts. The review's carats and the 7 days of the new-user and comeback
// events are this stand-in's own rules.
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		/// <summary>
		/// The setting that names the contents and events the game has switched on: names of
		/// CContentOpenManager.eContentOpen and eEventOpen, separated by commas. Unset, all are on.
		/// </summary>
		public const string OpenVariable = "GAME_OPEN_CONTENTS";

		/// <summary>The setting with the game version this server serves ("V a.b.c"); unset, the client build's own.</summary>
		public const string VersionVariable = "GAME_SERVER_VERSION";

		/// <summary>The version served: a client below its first or second number must update (the third is the patch's).</summary>
		public string Version = Environment.GetEnvironmentVariable(VersionVariable) ?? "V 0.3.7";

		public const int ReviewCarats = 10;
		public const int EventDays = 7;
		/// <summary>The attendance events' types in PlayEventAttendanceData.</summary>
		public const int ComebackEvent = 1;
		public const int NewUserEvent = 2;

		/// <summary>The events running now (PROCESS_EVENT), as the game's operators set them; none unless set.</summary>
		public readonly List<SProcessEvent> Events = new List<SProcessEvent>();

		public readonly C2G_CLIENT_OPEN_FLAGS OpenFlags = new C2G_CLIENT_OPEN_FLAGS
		{
			ContentsFlags = Flags<CContentOpenManager.eContentOpen>(Environment.GetEnvironmentVariable(OpenVariable)),
			PlayEventFlags = Flags<CContentOpenManager.eEventOpen>(Environment.GetEnvironmentVariable(OpenVariable)),
		};

		private void OnAccount()
		{
			On<C2G_SERVER_VERSION_REQ>(PACKET.C2G_SERVER_VERSION_REQ, CheckVersion);
			Func<Session, byte[], List<KeyValuePair<PACKET, object>>> login = m_Handlers[PACKET.C2G_ACCOUNT_LOGIN_REQ];
			m_Handlers[PACKET.C2G_ACCOUNT_LOGIN_REQ] = (session, body) =>
			{
				List<KeyValuePair<PACKET, object>> answers = login(session, body);
				if (((C2G_ACCOUNT_LOGIN_ACK)answers[0].Value).Result == (int)ERR_CODE.SUCCESS)
					answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_CLIENT_OPEN_FLAGS, OpenFlags));
				return answers;
			};
			ReadTable("PlayEventAttendanceData", (p, br) => p.LoadPlayEventAttendanceData(br));
			ReadTable("GrowPackageData", (p, br) => p.LoadGrowPackageData(br));
			On<C2G_ACCOUNT_EMAIL_INFO_REQ>(PACKET.C2G_ACCOUNT_EMAIL_INFO_REQ, (s, r) => s.Account == null
				? new C2G_ACCOUNT_EMAIL_INFO_ACK { Result = (int)ERR_CODE.NO_DATA }
				: new C2G_ACCOUNT_EMAIL_INFO_ACK { FaceBook = s.Account.Email == null ? 0 : 1 });
			On<C2G_ACCOUNT_EMAIL_INSERT_REQ>(PACKET.C2G_ACCOUNT_EMAIL_INSERT_REQ, EmailInsert);
			On<C2G_ACCOUNT_INTERLOCK_REQ>(PACKET.C2G_ACCOUNT_INTERLOCK_REQ, Interlock);
			On<C2G_CLIENT_REPORT_REQ>(PACKET.C2G_CLIENT_REPORT_REQ, ClientReport);
			On<C2G_REVIEW_REQ>(PACKET.C2G_REVIEW_REQ, Review);
			On<C2G_NEWUSER_REWARD_REQ>(PACKET.C2G_NEWUSER_REWARD_REQ, NewUserReward);
			On<C2G_COMEBACKUSER_REWARD_REQ>(PACKET.C2G_COMEBACKUSER_REWARD_REQ, ComebackReward);
			On<C2G_GROW_PACKAGE_REWARD_REQ>(PACKET.C2G_GROW_PACKAGE_REWARD_REQ, GrowPackageReward);
			On<C2G_PROCESS_EVENT_REQ>(PACKET.C2G_PROCESS_EVENT_REQ, (s, r) => new C2G_PROCESS_EVENT_ACK { Process_Event = new List<SProcessEvent>(Events) });
			// Two reports the client's answer handlers have no case for: kept; the dungeon's gets its empty ACK,
			// which ends the client's wait for an answer (unanswered, the client reconnects after 12 seconds).
			m_Handlers[PACKET.C2G_HOME_PUSH_REQ] = (session, body) =>
			{
				if (session.Account != null)
					session.Account.HomePush = ProtoLoader.DeserializeProtoObject<C2G_HOME_PUSH_REQ>(body).InfoText;
				return new List<KeyValuePair<PACKET, object>>();
			};
			m_Handlers[PACKET.C2G_DUNGEON_PLAY_INFO_REQ] = (session, body) =>
			{
				C2G_DUNGEON_PLAY_INFO_REQ req = ProtoLoader.DeserializeProtoObject<C2G_DUNGEON_PLAY_INFO_REQ>(body);
				if (session.User != null)
					session.User.DungeonKills[req.DungeonCode] = req.KillCount;
				return new List<KeyValuePair<PACKET, object>> { new KeyValuePair<PACKET, object>(PACKET.C2G_DUNGEON_PLAY_INFO_ACK, null) };
			};
		}

		/// <summary>Bit (value - 1) of each member the setting names, every member's when it is unset.</summary>
		private static long Flags<T>(string setting) where T : struct, Enum
		{
			List<string> names = setting == null ? null : new List<string>(setting.Split(',', StringSplitOptions.TrimEntries));
			long flags = 0;
			foreach (T value in Enum.GetValues<T>())
			{
				if (names == null || names.Contains(value.ToString()))
					flags |= 1L << (Convert.ToInt32(value) - 1);
			}
			return flags;
		}

		private object CheckVersion(Session session, C2G_SERVER_VERSION_REQ req)
		{
			string[] served = Version.Split(' ', '.');
			int high = int.Parse(served[1]);
			int middle = int.Parse(served[2]);
			if (req.Ver1 < high)
				return new C2G_SERVER_VERSION_ACK { Result = (int)ERR_CODE.CLIENT_VERSION_HIGH_ERROR };
			if (req.Ver1 == high && req.Ver2 < middle)
				return new C2G_SERVER_VERSION_ACK { Result = (int)ERR_CODE.CLIENT_VERSION_MIDDLE_ERROR };
			return new C2G_SERVER_VERSION_ACK();
		}

		private object EmailInsert(Session session, C2G_ACCOUNT_EMAIL_INSERT_REQ req)
		{
			if (session.Account == null || string.IsNullOrEmpty(req.Email))
				return new C2G_ACCOUNT_EMAIL_INSERT_ACK { Result = (int)ERR_CODE.NO_DATA };
			session.Account.Email = req.Email;
			return new C2G_ACCOUNT_EMAIL_INSERT_ACK();
		}

		/// <summary>Links a platform id to the account: a log in with that id reaches the same account and user.</summary>
		private object Interlock(Session session, C2G_ACCOUNT_INTERLOCK_REQ req)
		{
			Account linked;
			if (session.Account == null || string.IsNullOrEmpty(req.Id) || (m_Accounts.TryGetValue(req.Id, out linked) && linked != session.Account))
				return new C2G_ACCOUNT_INTERLOCK_ACK { Result = (int)ERR_CODE.NO_DATA };
			m_Accounts[req.Id] = session.Account;
			return new C2G_ACCOUNT_INTERLOCK_ACK();
		}

		private object ClientReport(Session session, C2G_CLIENT_REPORT_REQ req)
		{
			if (session.Account == null)
				return new C2G_CLIENT_REPORT_ACK { Result = (int)ERR_CODE.NO_DATA };
			session.Account.Reports.Add(req.ChkBit);
			return new C2G_CLIENT_REPORT_ACK();
		}

		/// <summary>The review's carats, once a user.</summary>
		private object Review(Session session, C2G_REVIEW_REQ req)
		{
			User user = session.User;
			if (user == null || user.Reviewed)
				return new C2G_REVIEW_ACK { Result = (int)ERR_CODE.NO_DATA, Cash = user == null ? 0 : user.Data.cash };
			user.Reviewed = true;
			user.Data.cash += ReviewCarats;
			return new C2G_REVIEW_ACK { Cash = user.Data.cash };
		}

		/// <summary>The new-user event: its first days after the user was made.</summary>
		private object NewUserReward(Session session, C2G_NEWUSER_REWARD_REQ req)
		{
			User user = session.User;
			if (user == null || user.Created.AddDays(EventDays) < DateTime.Now)
				return new C2G_NEWUSER_REWARD_ACK { Result = (int)ERR_CODE.ATTEN_NEWUSER_OLD };
			int result = EventDayReward(user, NewUserEvent, req.Index, ref user.NewUserRewards, ref user.NewUserRewardDate);
			return new C2G_NEWUSER_REWARD_ACK { Result = result, Reward_Num = user.NewUserRewards, Reward_Date = user.NewUserRewardDate };
		}

		/// <summary>The comeback event: its first days after a log in that ended an absence of the event's days.</summary>
		private object ComebackReward(Session session, C2G_COMEBACKUSER_REWARD_REQ req)
		{
			User user = session.User;
			if (user == null || user.ComebackDate.AddDays(EventDays) < DateTime.Now)
				return new C2G_COMEBACKUSER_REWARD_ACK { Result = (int)ERR_CODE.ATTEN_COMEBACK_OLD };
			int result = EventDayReward(user, ComebackEvent, req.Index, ref user.ComebackRewards, ref user.ComebackRewardDate);
			return new C2G_COMEBACKUSER_REWARD_ACK { Result = result, Reward_Num = user.ComebackRewards, Reward_Date = user.ComebackRewardDate };
		}

		/// <summary>
		/// One day of an attendance event: the row (PlayEventAttendanceData, of the event's type) must be the next
		/// day's, one a day; its reward goes to the mailbox.
		/// </summary>
		private int EventDayReward(User user, int type, int index, ref int taken, ref DateTime date)
		{
			List<CPlayEventAttendanceBase> rows;
			CPlayEventAttendanceBase row = Tables.MemPlayEventAttendanceData.TryGetValue(type, out rows) ? rows.Find(r => r.Index == index) : null;
			if (row == null)
				return (int)ERR_CODE.ATTEN_COM_EMPTY_COUNT;
			if (row.Day != taken + 1 || date.Date == DateTime.Today)
				return (int)ERR_CODE.ATTEN_COM_NOT_AVAIL;
			taken++;
			date = DateTime.Now;
			SendMail(user, row.RewardCode, type.ToString());
			return (int)ERR_CODE.SUCCESS;
		}

		/// <summary>A level's reward of the grow package (GrowPackageData), once, for a user who bought the package and has the level.</summary>
		private object GrowPackageReward(Session session, C2G_GROW_PACKAGE_REWARD_REQ req)
		{
			User user = session.User;
			CGrowPackageData row = null;
			foreach (CGrowPackageData data in Tables.MemGrowPackageData.Values)
			{
				if (data.Level == req.Level)
					row = data;
			}
			if (user == null || row == null || !user.GrowPackage || user.Data.level < req.Level || !user.GrowRewards.Add(req.Level))
				return new C2G_GROW_PACKAGE_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA, Level = req.Level };
			SendMail(user, row.RewardCode, row.Index.ToString());
			return new C2G_GROW_PACKAGE_REWARD_ACK { Level = req.Level, State = 1 };
		}

		private void SendMail(User user, int rewardCode, string from)
		{
			user.Mails.Add(new SMailBox { mail_pk = ++m_NextPk, send_name = from, reward_code = rewardCode, limit_time = DateTime.Now.AddDays(EventDays) });
		}
	}
}
