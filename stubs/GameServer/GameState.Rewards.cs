// The stand-in game server's rewards: the day's attendance reward (a mail of the attendance table's
// reward), the mail's rewards credited by the mail reward table (MailRewardData), and the access-time
// rewards of AccessTimeData, each given once when the time played since the log in reaches its time
// (a bit a reward in the answer's count, as the client reads it).
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		/// <summary>How long a mail waits to be taken.</summary>
		public const int MailDays = 7;

		/// <summary>The access-time rewards each user took, by user pk: bit i for reward i + 1.</summary>
		private readonly Dictionary<long, int> m_AccessRewards = new Dictionary<long, int>();

		private void OnRewards()
		{
			ReadTable("AttendanceData", (p, br) => p.LoadAttendanceData(br));
			ReadTable("MailRewardData", (p, br) => p.LoadMailRewardData(br));
			ReadTable("AccessTimeData", (p, br) => p.LoadAccessTimeData(br));
			On<C2G_TR_ACCESSTIME_REWARD_REQ>(PACKET.C2G_TR_ACCESSTIME_REWARD_REQ, AccessTimeReward);
		}

		/// <summary>A mail of that reward code from the sender, waiting in the user's mailbox.</summary>
		private void AddMail(User user, int code, string sender)
		{
			user.Mails.Add(new SMailBox { mail_pk = ++m_NextPk, send_name = sender, reward_code = code, limit_time = DateTime.Now.AddDays(MailDays) });
		}

		/// <summary>The day's attendance reward of the table (the row without a VIP level) goes to the mailbox.</summary>
		private void AttendanceMail(User user)
		{
			List<CAttendanceData> rows;
			if (!Tables.MemAttendanceData.TryGetValue(user.AttendanceDay, out rows))
				return;
			CAttendanceData row = rows.Find(r => r.VipLevel == 0);
			if (row != null && row.MailRewardCode != 0)
				AddMail(user, (int)row.MailRewardCode, "Attendance");
		}

		/// <summary>
		/// Adds an amount of money of a mail or time reward kind (1 keys, 2 gold, 3 honor, 4 carats) and
		/// gives the new total; -1 for a kind this server does not give.
		/// </summary>
		private static int Credit(User user, int kind, int amount)
		{
			switch (kind)
			{
				case 1: return user.Key.key_count += amount;
				case 2: return user.Data.gold += amount;
				case 3: return user.Data.honor += amount;
				case 4: return user.Data.cash += amount;
			}
			return -1;
		}

		private object MailReward(Session session, C2G_MAILBOX_REWARDGET_REQ req)
		{
			SMailBox mail = session.User == null ? null : session.User.Mails.Find(m => m.mail_pk == req.Mailbox_pk);
			CMailRewardData reward = mail == null ? null : Tables.GetMailRewardData((uint)mail.reward_code);
			if (reward == null)
				return new C2G_MAILBOX_REWARDGET_ACK { Result = (int)ERR_CODE.MAIL_NONE, Mailbox_pk = req.Mailbox_pk };
			if (reward.Type == MailItem)
				return MailStones(session, mail, reward);
			int total = Credit(session.User, reward.Type, reward.TypeValue);
			if (total < 0)
				return new C2G_MAILBOX_REWARDGET_ACK { Result = (int)ERR_CODE.NO_DATA, Mailbox_pk = req.Mailbox_pk };
			session.User.Mails.Remove(mail);
			return new C2G_MAILBOX_REWARDGET_ACK { Mailbox_pk = req.Mailbox_pk, Type = reward.Type, Value = total };
		}

		private int AccessRewards(User user)
		{
			int taken;
			m_AccessRewards.TryGetValue(user.Data.user_pk, out taken);
			return taken;
		}

		private object AccessTimeReward(Session session, C2G_TR_ACCESSTIME_REWARD_REQ req)
		{
			User user = session.User;
			int bit = 1 << (req.Index - 1);
			CAccessTimeReward row;
			if (user == null || !Tables.MemAccessTimeRewardData.TryGetValue(req.Index, out row) || (AccessRewards(user) & bit) != 0
				|| user.Data.accesssec + (DateTime.Now - user.Data.last_access_time).TotalSeconds < row.Time)
				return new C2G_TR_ACCESSTIME_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA };
			m_AccessRewards[user.Data.user_pk] = AccessRewards(user) | bit;
			return new C2G_TR_ACCESSTIME_REWARD_ACK
			{
				Item1_Type = (int)row.ItemType[0],
				Item1_Value = Credit(user, (int)row.ItemType[0], row.ItemValue[0]),
				Item2_Type = (int)row.ItemType[1],
				Item2_Value = Credit(user, (int)row.ItemType[1], row.ItemValue[1]),
				TR_AccessTime = new STR_AccessTime { process_count = AccessRewards(user) },
			};
		}
	}
}
