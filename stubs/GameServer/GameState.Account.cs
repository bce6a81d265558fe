// The stand-in game server's account and general requests: the version check, the contents and events the
// game has switched on (sent after each log in), the account's mail and linked ids, the client's reports.
using System;
using System.Collections.Generic;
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
	}
}
