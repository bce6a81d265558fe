// The stand-in game server's access-time rewards: each user's five rewards, each given once (a bit a
// reward in the answer's count, as the client reads it). The server holds none of the game's reward
// table, so what a reward gives is this stand-in's own simple rule (AccessRewardGold gold times the
// reward's number) and when it is due is left to the client's table.
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		public const int AccessRewardCount = 5;
		public const int AccessRewardGold = 100;

		/// <summary>The access-time rewards each user took, by user pk: bit i for reward i + 1.</summary>
		private readonly Dictionary<long, int> m_AccessRewards = new Dictionary<long, int>();

		private void OnRewards()
		{
			On<C2G_TR_ACCESSTIME_REWARD_REQ>(PACKET.C2G_TR_ACCESSTIME_REWARD_REQ, AccessTimeReward);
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
			if (user == null || req.Index < 1 || req.Index > AccessRewardCount || (AccessRewards(user) & bit) != 0)
				return new C2G_TR_ACCESSTIME_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA };
			m_AccessRewards[user.Data.user_pk] = AccessRewards(user) | bit;
			user.Data.gold += AccessRewardGold * req.Index;
			return new C2G_TR_ACCESSTIME_REWARD_ACK
			{
				Result = (int)ERR_CODE.SUCCESS,
				Item1_Type = (int)Common.TimeRewardType.Gold,
				Item1_Value = user.Data.gold,
				TR_AccessTime = new STR_AccessTime { process_count = AccessRewards(user) },
			};
		}
	}
}
