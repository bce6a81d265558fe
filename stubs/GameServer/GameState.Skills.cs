// The stand-in game server's global skill and cheat answers, from each user's global skill row, points,
// money and cleared dungeons. The server holds none of the game's skill tables, so its limits are this
// stand-in's own simple rules: a passive node goes up to GlobalSkillMaxLevel, a trait skill costs
// GlobalSkillUnlockGold, and a reset gives back one point per level taken away.
using System;
using System.Reflection;
using ServerNet.MsSql;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		public const int GlobalSkillMaxLevel = 3;
		public const int GlobalSkillUnlockGold = 5000;
		/// <summary>Trait skills are codenum1-16; the passive nodes have ids from 1001 up.</summary>
		private const int TraitSkillLastId = 16;
		private const sbyte TraitUnlocked = 2;

		private void OnGlobalSkillsAndCheats()
		{
			On<C2G_GLOBALSKILL_INVEST_REQ>(PACKET.C2G_GLOBALSKILL_INVEST_REQ, GlobalSkillInvest);
			On<C2G_GLOBALSKILL_RESET_REQ>(PACKET.C2G_GLOBALSKILL_RESET_REQ, GlobalSkillReset);
			On<C2G_GLOBALSKILL_UNLOCKED_REQ>(PACKET.C2G_GLOBALSKILL_UNLOCKED_REQ, GlobalSkillUnlock);
			On<C2G_GLOBALSKILL_CHOISE_REQ>(PACKET.C2G_GLOBALSKILL_CHOISE_REQ, GlobalSkillChoise);
			On<C2G_CHEAT_MONEY_REQ>(PACKET.C2G_CHEAT_MONEY_REQ, CheatMoney);
			On<C2G_CHEAT_DUNGEON_REQ>(PACKET.C2G_CHEAT_DUNGEON_REQ, CheatDungeon);
		}

		private static FieldInfo CodeNum(int id)
		{
			return id <= 0 ? null : typeof(CTblGlobalSkill).GetField("codenum" + id);
		}

		private object GlobalSkillInvest(Session session, C2G_GLOBALSKILL_INVEST_REQ req)
		{
			User user = session.User;
			FieldInfo node = CodeNum(req.SkillCode);
			if (user == null || node == null || req.SkillCode <= TraitSkillLastId)
				return new C2G_GLOBALSKILL_INVEST_ACK { Result = (int)ERR_CODE.NO_DATA };
			sbyte level = (sbyte)node.GetValue(user.GlobalSkill);
			if (user.Data.globalskillpoint < 1 || level >= GlobalSkillMaxLevel)
				return new C2G_GLOBALSKILL_INVEST_ACK { Result = (int)ERR_CODE.NO_DATA };
			node.SetValue(user.GlobalSkill, (sbyte)(level + 1));
			user.Data.globalskillpoint--;
			return new C2G_GLOBALSKILL_INVEST_ACK { GlobalSkill = user.GlobalSkill, GlobalSkillPoint = user.Data.globalskillpoint };
		}

		private object GlobalSkillReset(Session session, C2G_GLOBALSKILL_RESET_REQ req)
		{
			User user = session.User;
			if (user == null)
				return new C2G_GLOBALSKILL_RESET_ACK { Result = (int)ERR_CODE.NO_DATA };
			foreach (FieldInfo field in typeof(CTblGlobalSkill).GetFields())
			{
				int id;
				if (!field.Name.StartsWith("codenum") || !int.TryParse(field.Name.Substring(7), out id) || id <= TraitSkillLastId)
					continue;
				user.Data.globalskillpoint += (sbyte)field.GetValue(user.GlobalSkill);
				field.SetValue(user.GlobalSkill, (sbyte)0);
			}
			return new C2G_GLOBALSKILL_RESET_ACK { GlobalSkill = user.GlobalSkill, GlobalSkillPoint = user.Data.globalskillpoint };
		}

		private object GlobalSkillUnlock(Session session, C2G_GLOBALSKILL_UNLOCKED_REQ req)
		{
			User user = session.User;
			FieldInfo trait = req.SkillCode > TraitSkillLastId ? null : CodeNum(req.SkillCode);
			if (user == null || trait == null || (sbyte)trait.GetValue(user.GlobalSkill) == TraitUnlocked)
				return new C2G_GLOBALSKILL_UNLOCKED_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.gold < GlobalSkillUnlockGold)
				return new C2G_GLOBALSKILL_UNLOCKED_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH };
			user.Data.gold -= GlobalSkillUnlockGold;
			trait.SetValue(user.GlobalSkill, TraitUnlocked);
			return new C2G_GLOBALSKILL_UNLOCKED_ACK { GlobalSkill = user.GlobalSkill, GlobalSkillPoint = user.Data.globalskillpoint, ChangeGold = user.Data.gold };
		}

		/// <summary>The equipped set: each chosen skill must be an unlocked trait skill (0 for an empty slot).</summary>
		private object GlobalSkillChoise(Session session, C2G_GLOBALSKILL_CHOISE_REQ req)
		{
			User user = session.User;
			int[] chosen = { req.NormalPressSkill1, req.NormalPressSkill2, req.DestinyPressSkill1, req.DestinyPressSkill2 };
			if (user == null)
				return new C2G_GLOBALSKILL_CHOISE_ACK { Result = (int)ERR_CODE.NO_DATA };
			foreach (int id in chosen)
			{
				FieldInfo trait = id > TraitSkillLastId ? null : CodeNum(id);
				if (id != 0 && (trait == null || (sbyte)trait.GetValue(user.GlobalSkill) != TraitUnlocked))
					return new C2G_GLOBALSKILL_CHOISE_ACK { Result = (int)ERR_CODE.NO_DATA };
			}
			user.GlobalSkill.normal_pressskill1 = chosen[0];
			user.GlobalSkill.normal_pressskill2 = chosen[1];
			user.GlobalSkill.destiny_pressskill1 = chosen[2];
			user.GlobalSkill.destiny_pressskill2 = chosen[3];
			return new C2G_GLOBALSKILL_CHOISE_ACK { GlobalSkill = user.GlobalSkill, GlobalSkillPoint = user.Data.globalskillpoint };
		}

		/// <summary>Adds the money asked for (1 gold, 2 honor, 3 cash, 4 keys) and answers the new amount.</summary>
		private object CheatMoney(Session session, C2G_CHEAT_MONEY_REQ req)
		{
			User user = session.User;
			if (user == null)
				return new C2G_CHEAT_MONEY_ACK { Result = (int)ERR_CODE.NO_DATA };
			int money;
			switch (req.MoneyType)
			{
				case 1: money = user.Data.gold += req.Money; break;
				case 2: money = user.Data.honor += req.Money; break;
				case 3: money = user.Data.cash += req.Money; break;
				case 4: money = user.Key.key_count += req.Money; break;
				default: return new C2G_CHEAT_MONEY_ACK { Result = (int)ERR_CODE.NO_DATA };
			}
			return new C2G_CHEAT_MONEY_ACK { MoneyType = req.MoneyType, Money = money };
		}

		/// <summary>Marks the dungeon cleared (three stars) without playing it.</summary>
		private object CheatDungeon(Session session, C2G_CHEAT_DUNGEON_REQ req)
		{
			User user = session.User;
			if (user == null || req.MapID <= 0)
				return new C2G_CHEAT_DUNGEON_ACK { Result = (int)ERR_CODE.NO_DATA };
			SClearDungoenData clear;
			if (!user.Dungeons.TryGetValue(req.MapID, out clear))
			{
				clear = new SClearDungoenData { user_pk = (int)user.Data.user_pk, dungeon_pk = ++m_NextPk, mapid = req.MapID };
				user.Dungeons.Add(req.MapID, clear);
			}
			clear.star = 3;
			clear.clearcount++;
			clear.cleartime = DateTime.Now;
			return new C2G_CHEAT_DUNGEON_ACK { DungeonData = clear };
		}
	}
}
