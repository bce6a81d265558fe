// The stand-in game server's raid: the raid bosses each player has found, kept per player and changed only
// by the raid requests (none finds one yet). The raid search answers with them.
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		private readonly Dictionary<long, List<SRaidRoomInfo>> m_Raids = new Dictionary<long, List<SRaidRoomInfo>>();

		private void OnRaid()
		{
			On<C2G_RAID_SEARCH_REQ>(PACKET.C2G_RAID_SEARCH_REQ, RaidSearch);
		}

		/// <summary>The raid list: the rooms of the raid bosses the player has found.</summary>
		private object RaidSearch(Session session, C2G_RAID_SEARCH_REQ req)
		{
			if (session.User == null)
				return new C2G_RAID_SEARCH_ACK { Result = (int)ERR_CODE.NO_DATA };
			List<SRaidRoomInfo> rooms;
			m_Raids.TryGetValue(session.User.Data.user_pk, out rooms);
			return new C2G_RAID_SEARCH_ACK { RoomInfoList = rooms == null ? new List<SRaidRoomInfo>() : new List<SRaidRoomInfo>(rooms) };
		}
	}
}
