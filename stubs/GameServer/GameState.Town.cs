// The stand-in game server's guild town: gold given to the guild, the day's attendance, the puzzle board,
// the altar's skills, the buildings' levels and the gallons soldiers and items are melted into, all kept
// per guild and member and changed only by these requests. A building level costs the guild gold of its
// GuildUpgradeData row and can't pass the guild's level, a castle level holds the members of its
// GuildMaxMemberData row, and the guild's level is the last GuildLevelData row whose total exp it has.
// This stand-in's own rules: an attendance adds AttendanceExp guild exp, a melted soldier gives
// SoldierGallon gallons and exp per level and an item ItemGallon, the day's first puzzle draw is free
// and the next cost PuzzleGallon; a good of the market (GuildMarketData) is paid in gallons and sent
// to the mailbox as the mail reward its Value names.
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	/// <summary>A player's part in the guild town.</summary>
	public sealed class TownMember
	{
		public int Gallon;
		public int Donated;
		public DateTime Attended;
		public DateTime DrawDay;
		public int Draws;
		public int[] Skills = new int[4];
	}

	public sealed partial class GameState
	{
		public const int AttendanceExp = 10;
		public const int SoldierGallon = 10, ItemGallon = 5, PuzzleGallon = 100, PuzzlePieces = 16;
		private const int BuildingCastle = 1, BuildingMarket = 2, BuildingTemple = 3, BuildingFactory = 4;

		private readonly Dictionary<long, TownMember> m_TownMembers = new Dictionary<long, TownMember>();
		private readonly Random m_TownRandom = new Random();

		private void OnTown()
		{
			ReadTable("GuildLevelData", (p, br) => p.LoadGuildLevelData(br));
			ReadTable("GuildUpgradeData", (p, br) => p.LoadGuildUpgradeData(br));
			ReadTable("GuildMaxMemberData", (p, br) => p.LoadGuildMaxMemberData(br));
			ReadTable("GuildMarketData", (p, br) => p.LoadGuildMarketData(br));
			ReadTable("GuildPuzzleData", (p, br) => p.LoadGuildPuzzleData(br));
			On<C2G_GUILD_GOLD_DONATE_REQ>(PACKET.C2G_GUILD_GOLD_DONATE_REQ, GuildDonate);
			On<C2G_GUILD_AGIT_ATTENDANCE_REQ>(PACKET.C2G_GUILD_AGIT_ATTENDANCE_REQ, GuildAttendance);
			On<C2G_GUILD_PUZZLE_DRAW_REQ>(PACKET.C2G_GUILD_PUZZLE_DRAW_REQ, GuildPuzzle);
			On<C2G_GUILD_SKILL_EQUIP_REQ>(PACKET.C2G_GUILD_SKILL_EQUIP_REQ, GuildSkills);
			On<C2G_GUILD_AGIT_UPGRADE_REQ>(PACKET.C2G_GUILD_AGIT_UPGRADE_REQ, GuildUpgrade);
			On<C2G_GUILD_COIN_MAKE_REQ>(PACKET.C2G_GUILD_COIN_MAKE_REQ, GuildCoinMake);
			On<C2G_GUILD_MARKET_BUY_REQ>(PACKET.C2G_GUILD_MARKET_BUY_REQ, GuildMarketBuy);
		}

		private TownMember Town(long userPk)
		{
			TownMember member;
			if (!m_TownMembers.TryGetValue(userPk, out member))
			{
				member = new TownMember();
				m_TownMembers.Add(userPk, member);
			}
			return member;
		}

		/// <summary>A guild member record with the member's town part.</summary>
		private SGuildMember WithTown(SGuildMember member)
		{
			TownMember town = Town(member.user_pk);
			member.donategold = town.Donated;
			member.attendance = town.Attended == DateTime.Today;
			member.puzzle_draw_count = town.DrawDay == DateTime.Today ? town.Draws : 0;
			member.skill_1 = town.Skills[0];
			member.skill_2 = town.Skills[1];
			member.skill_3 = town.Skills[2];
			member.skill_4 = town.Skills[3];
			return member;
		}

		private void AddGuildExp(Guild guild, int exp)
		{
			guild.Info.exp += exp;
			foreach (COther_GuildLevel row in Tables.MemGuildLevelData.Values)
			{
				if (row.Level > guild.Info.level && guild.Info.exp >= row.Maxexp)
					guild.Info.level = row.Level;
			}
		}

		/// <summary>The members a castle of that level holds (its GuildMaxMemberData row).</summary>
		private int CastleMembers(int level)
		{
			return Tables.MemGuildMaxMemberData[level].MaxMember;
		}

		private object GuildDonate(Session session, C2G_GUILD_GOLD_DONATE_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_GUILD_GOLD_DONATE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			User user = session.User;
			if (req.Gold <= 0 || req.Gold > user.Data.gold)
				return new C2G_GUILD_GOLD_DONATE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, Gold = user.Data.gold };
			TownMember town = Town(user.Data.user_pk);
			user.Data.gold -= req.Gold;
			town.Donated += req.Gold;
			guild.Info.donategold += req.Gold;
			return new C2G_GUILD_GOLD_DONATE_ACK { Gold = user.Data.gold, GuildGold = guild.Info.donategold, MyDonateGold = town.Donated };
		}

		private object GuildAttendance(Session session, C2G_GUILD_AGIT_ATTENDANCE_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_GUILD_AGIT_ATTENDANCE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			TownMember town = Town(session.User.Data.user_pk);
			if (town.Attended == DateTime.Today)
				return new C2G_GUILD_AGIT_ATTENDANCE_ACK { Result = (int)ERR_CODE.NO_DATA, GuildExp = guild.Info.exp, GuildLevel = guild.Info.level };
			town.Attended = DateTime.Today;
			AddGuildExp(guild, AttendanceExp);
			return new C2G_GUILD_AGIT_ATTENDANCE_ACK { GuildExp = guild.Info.exp, GuildLevel = guild.Info.level };
		}

		/// <summary>A piece of the guild's board, 1 to 16, at random (one already open is drawn in vain).</summary>
		private object GuildPuzzle(Session session, C2G_GUILD_PUZZLE_DRAW_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_GUILD_PUZZLE_DRAW_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			TownMember town = Town(session.User.Data.user_pk);
			if (town.DrawDay != DateTime.Today)
			{
				town.DrawDay = DateTime.Today;
				town.Draws = 0;
			}
			if (town.Draws > 0)
			{
				if (town.Gallon < PuzzleGallon)
					return new C2G_GUILD_PUZZLE_DRAW_ACK { Result = (int)ERR_CODE.GUILD_GALLON_FAIL };
				town.Gallon -= PuzzleGallon;
			}
			town.Draws++;
			while (guild.Info.puzzle.Count < PuzzlePieces)
				guild.Info.puzzle.Add(0);
			int index = m_TownRandom.Next(1, PuzzlePieces + 1);
			guild.Info.puzzle[index - 1] = 1;
			return new C2G_GUILD_PUZZLE_DRAW_ACK { Index = index, RewardCode = guild.Info.puzzle_reward };
		}

		private object GuildSkills(Session session, C2G_GUILD_SKILL_EQUIP_REQ req)
		{
			if (GuildOf(session) == null || req.Skill.Count != 4)
				return new C2G_GUILD_SKILL_EQUIP_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			int[] skills = Town(session.User.Data.user_pk).Skills;
			req.Skill.CopyTo(skills);
			return new C2G_GUILD_SKILL_EQUIP_ACK { Skill = new List<int>(skills) };
		}

		private object GuildUpgrade(Session session, C2G_GUILD_AGIT_UPGRADE_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null || req.Type < BuildingCastle || req.Type > BuildingFactory)
				return new C2G_GUILD_AGIT_UPGRADE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (guild.MasterPk != session.User.Data.user_pk)
				return new C2G_GUILD_AGIT_UPGRADE_ACK { Result = (int)ERR_CODE.GUILD_LEVEL_FAIL };
			int level = BuildingLevel(guild.Info, req.Type) + 1;
			COther_GuildAgitUpgrade cost;
			if (level > guild.Info.level || !Tables.MemGuildUpgradeData.TryGetValue(level, out cost))
				return new C2G_GUILD_AGIT_UPGRADE_ACK { Result = (int)ERR_CODE.GUILD_LEVEL_FAIL };
			if (guild.Info.donategold < cost.Upcost)
				return new C2G_GUILD_AGIT_UPGRADE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH };
			guild.Info.donategold -= cost.Upcost;
			switch (req.Type)
			{
				case BuildingCastle:
					guild.Info.castle_level = level;
					guild.Info.max_member_count = CastleMembers(level);
					break;
				case BuildingMarket: guild.Info.market_level = level; break;
				case BuildingTemple: guild.Info.temple_level = level; break;
				default: guild.Info.factory_level = level; break;
			}
			return new C2G_GUILD_AGIT_UPGRADE_ACK { Type = req.Type, Level = level, GuildGold = guild.Info.donategold, MaxMember = guild.Info.max_member_count };
		}

		private static int BuildingLevel(SGuildInfo info, int type)
		{
			switch (type)
			{
				case BuildingCastle: return info.castle_level;
				case BuildingMarket: return info.market_level;
				case BuildingTemple: return info.temple_level;
				default: return info.factory_level;
			}
		}

		/// <summary>The player's soldiers (not the leader) and items named are melted into gallons and guild exp.</summary>
		private object GuildCoinMake(Session session, C2G_GUILD_COIN_MAKE_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_GUILD_COIN_MAKE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			User user = session.User;
			List<SSoldierData> soldiers = new List<SSoldierData>();
			foreach (long pk in req.SoldierPK)
			{
				SSoldierData soldier = user.Soldiers.Find(s => s.soldier_pk == pk);
				if (soldier == null || pk == user.Data.leadersoldier_pk)
					return new C2G_GUILD_COIN_MAKE_ACK { Result = (int)ERR_CODE.NO_DATA };
				soldiers.Add(soldier);
			}
			List<SItemData> items = new List<SItemData>();
			foreach (long pk in req.ItemPK)
			{
				SItemData item = user.Items.Find(i => i.item_pk == pk);
				if (item == null)
					return new C2G_GUILD_COIN_MAKE_ACK { Result = (int)ERR_CODE.NO_DATA };
				items.Add(item);
			}
			int gallon = 0;
			foreach (SSoldierData soldier in soldiers)
			{
				gallon += SoldierGallon * Math.Max(1, soldier.level);
				user.Soldiers.Remove(soldier);
			}
			foreach (SItemData item in items)
			{
				gallon += ItemGallon;
				user.Items.Remove(item);
			}
			TownMember town = Town(user.Data.user_pk);
			town.Gallon += gallon;
			AddGuildExp(guild, gallon);
			C2G_GUILD_COIN_MAKE_ACK ack = new C2G_GUILD_COIN_MAKE_ACK { Coin = town.Gallon, Exp = guild.Info.exp, Level = guild.Info.level };
			ack.SoldierPK.AddRange(req.SoldierPK);
			ack.ItemPK.AddRange(req.ItemPK);
			return ack;
		}

		/// <summary>A good of the guild market, open from its unlock level of the market, for the player's gallons.</summary>
		private object GuildMarketBuy(Session session, C2G_GUILD_MARKET_BUY_REQ req)
		{
			Guild guild = GuildOf(session);
			COther_GuildMarket good = Tables.GetGuildMarketData(req.Index);
			if (guild == null || good == null)
				return new C2G_GUILD_MARKET_BUY_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (good.UnlockLevel > guild.Info.market_level)
				return new C2G_GUILD_MARKET_BUY_ACK { Result = (int)ERR_CODE.GUILD_LEVEL_FAIL };
			TownMember town = Town(session.User.Data.user_pk);
			if (town.Gallon < good.CostValue)
				return new C2G_GUILD_MARKET_BUY_ACK { Result = (int)ERR_CODE.GUILD_GALLON_FAIL };
			town.Gallon -= good.CostValue;
			AddMail(session.User, good.Value, "Guild");
			return new C2G_GUILD_MARKET_BUY_ACK { Coin = town.Gallon };
		}
	}
}
