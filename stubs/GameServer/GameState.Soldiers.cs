// The stand-in game server's soldier growth: enchant, evolution, awakening, combine, the two
// transcendences and the random level-up, the soldier inventory's size, the formation boards' levels,
// the soldier collection and each soldier's visitor board. Each answer comes from the user's soldiers,
// stones, gold and carats by the game's tables (MercenaryData, MercenaryEnchantCostData,
// MercenaryEvolutionCostData, FriendEvolData, SoldierTransData, SoldierSellData); a request that
// can't be granted is refused with its ERR_CODE and changes nothing. The prices the client itself
// names (10 carats a random level-up, 100 x L + 150 x L x L gold a board level) are kept as it shows them.
using System;
using System.Collections.Generic;
using ServerNet.MsSql;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		/// <summary>The carats a random level-up costs (the popup's price).</summary>
		public const int RandomLevelUpCash = 10;
		/// <summary>The levels a random level-up may give at most.</summary>
		public const int RandomLevelUpMax = 10;
		/// <summary>A soldier's level cap before transcendence; each transcendence adds two.</summary>
		public const int SoldierLevelMax = 30;
		public const int TranscendMax = 5;
		public const int BoardLevelMax = 40;
		/// <summary>This stand-in's rule for the soldier inventory: five more places for 50 carats.</summary>
		public const int SoldierInvenStep = 5;
		public const int SoldierInvenCash = 50;
		/// <summary>Comments a visitor board page holds.</summary>
		public const int BoardPage = 10;

		private readonly Random m_GrowthRandom = new Random();
		/// <summary>Each user's soldier collection, by user pk.</summary>
		private readonly Dictionary<long, List<SSoldierCollection>> m_Collections = new Dictionary<long, List<SSoldierCollection>>();
		/// <summary>Each soldier board's comments (by board number), newest first.</summary>
		private readonly Dictionary<int, List<BoardComment>> m_Boards = new Dictionary<int, List<BoardComment>>();

		private sealed class BoardComment
		{
			public SSoldierBoard Board;
			public long WriterPk;
			public HashSet<long> Likes = new HashSet<long>();
			public HashSet<long> Reports = new HashSet<long>();
		}

		private void OnSoldiers()
		{
			ReadTable("MercenaryData", (p, br) => p.MercenaryData(br));
			ReadTable("MercenaryEnchantCostData", (p, br) => p.MercenaryEnchantCostData(br));
			ReadTable("MercenaryEvolutionCostData", (p, br) => p.MercenaryEvolutionCostData(br));
			ReadTable("FriendEvolData", (p, br) => p.LoadFriendEvolData(br));
			ReadTable("SoldierTransData", (p, br) => p.LoadSoldierTransData(br));
			ReadTable("SoldierSellData", (p, br) => p.LoadSoldierSellData(br));
			On<C2G_SOLDIER_ENCHANT_REQ>(PACKET.C2G_SOLDIER_ENCHANT_REQ, Enchant);
			On<C2G_SOLDIER_EVOLUTION_REQ>(PACKET.C2G_SOLDIER_EVOLUTION_REQ, Evolution);
			On<C2G_SOLDIER_WAKEUP_REQ>(PACKET.C2G_SOLDIER_WAKEUP_REQ, Wakeup);
			On<C2G_SOLDIER_COMBINE_REQ>(PACKET.C2G_SOLDIER_COMBINE_REQ, Combine);
			On<C2G_SOLDIER_TRANSCEND_REQ>(PACKET.C2G_SOLDIER_TRANSCEND_REQ, Transcend);
			On<C2G_SOLDIER_TRANSCEND_TYPE2_REQ>(PACKET.C2G_SOLDIER_TRANSCEND_TYPE2_REQ, Transcend2);
			On<C2G_SOLDIER_RANDOMLEVELUP_REQ>(PACKET.C2G_SOLDIER_RANDOMLEVELUP_REQ, RandomLevelUp);
			On<C2G_USER_SOLDIERINVEN_UPGRADE_REQ>(PACKET.C2G_USER_SOLDIERINVEN_UPGRADE_REQ, SoldierInvenUpgrade);
			On<C2G_BOARD_LEVELUP_REQ>(PACKET.C2G_BOARD_LEVELUP_REQ, BoardLevelUp);
			m_Handlers[PACKET.C2G_SOLDIER_COLLECTION_REQ] = (session, body) => new List<KeyValuePair<PACKET, object>> { CollectionAnswer(session.User, true) };
			On<C2G_REQUEST_SOLDIER_VISITORBOOK_REQ>(PACKET.C2G_REQUEST_SOLDIER_VISITORBOOK_REQ, BoardRead);
			On<C2G_WRITE_SOLDIER_VISITORBOOK_REQ>(PACKET.C2G_WRITE_SOLDIER_VISITORBOOK_REQ, BoardWrite);
			On<C2G_LIKE_SOLDIER_VISITORBOOK_REQ>(PACKET.C2G_LIKE_SOLDIER_VISITORBOOK_REQ, BoardLike);
			On<C2G_REPORT_SOLDIER_VISITORBOOK_REQ>(PACKET.C2G_REPORT_SOLDIER_VISITORBOOK_REQ, BoardReport);
			On<C2G_DELETE_SOLDIER_VISITORBOOK_REQ>(PACKET.C2G_DELETE_SOLDIER_VISITORBOOK_REQ, BoardDelete);
		}

		// ---- the user's soldiers and stones ----

		private static SSoldierData Own(User user, long pk)
		{
			return user == null || pk == 0 ? null : user.Soldiers.Find(s => s.soldier_pk == pk);
		}

		/// <summary>The soldier's table row, or null when the table has none.</summary>
		private MercenaryBase Row(SSoldierData soldier)
		{
			return soldier == null ? null : Tables.GetMercenaryData(soldier.soldier_code);
		}

		/// <summary>A soldier that may be used up as a material: held, not the one grown, not the leader.</summary>
		private SSoldierData Material(User user, long pk, SSoldierData main)
		{
			SSoldierData sub = Own(user, pk);
			return sub == null || sub == main || pk == user.Data.leadersoldier_pk || Row(sub) == null ? null : sub;
		}

		/// <summary>Takes a used-up soldier from the user with the items it wore.</summary>
		private static SDeleteSoldierData RemoveSoldier(User user, SSoldierData soldier)
		{
			user.Soldiers.Remove(soldier);
			SDeleteSoldierData gone = new SDeleteSoldierData { DeleteSoldierPK = soldier.soldier_pk };
			foreach (SItemData item in user.Items.FindAll(i => i.equiped_soldier == soldier.soldier_pk))
			{
				gone.DeleteEquipItemPK.Add(item.item_pk);
				user.Items.Remove(item);
			}
			return gone;
		}

		private static int StoneCount(User user, uint code)
		{
			SMaterialItemData stone = user.Materials.Find(m => m.item_code == code);
			return stone == null ? 0 : stone.itemcount;
		}

		private static void TakeStones(User user, uint code, int count)
		{
			SMaterialItemData stone = user.Materials.Find(m => m.item_code == code);
			if (stone != null && count > 0)
				TakeStack(user, stone, count);
		}

		/// <summary>The gold a growth of that kind costs at that rank (MercenaryEvolutionCostData), or -1 without a row.</summary>
		private long GrowthGold(eMercenaryPlusStarKind kind, uint rank)
		{
			MercenaryEvolutionCost cost = Tables.GetMercenaryEvolutionCost(kind, rank);
			return cost == null ? -1 : cost.MemExpense;
		}

		/// <summary>The soldier becomes the next one of its line (its row's next code), from level 1.</summary>
		private bool BecomeNext(SSoldierData soldier)
		{
			MercenaryBase row = Row(soldier);
			if (row == null || row.MemNextCode == 0 || Tables.GetMercenaryData(row.MemNextCode) == null)
				return false;
			soldier.soldier_code = row.MemNextCode;
			soldier.level = 1;
			soldier.exp = 0;
			soldier.enchant = 0;
			soldier.enchantexp = 0;
			return true;
		}

		// ---- growth ----

		/// <summary>
		/// Enchant: the materials' exp (their rows' material value) is added to the soldier's enchant exp,
		/// and its enchant becomes the one that exp reaches (MercenaryEnchantCostData), up to its row's
		/// maximum; each material costs its rank's enchant gold.
		/// </summary>
		private object Enchant(Session session, C2G_SOLDIER_ENCHANT_REQ req)
		{
			User user = session.User;
			SSoldierData main = Own(user, req.MainSoldierPK);
			MercenaryBase row = Row(main);
			List<SSoldierData> subs = new List<SSoldierData>();
			foreach (long pk in req.SubSoldierPKList)
			{
				SSoldierData sub = Material(user, pk, main);
				if (sub == null || subs.Contains(sub))
					return new C2G_SOLDIER_ENCHANT_ACK { Result = (int)ERR_CODE.NO_DATA };
				subs.Add(sub);
			}
			long gold = row == null ? -1 : GrowthGold(eMercenaryPlusStarKind.Reinfocement, row.MemRank) * subs.Count;
			if (row == null || subs.Count == 0 || subs.Count > 5 || gold < 0 || main.enchant >= row.MemEnchantMax)
				return new C2G_SOLDIER_ENCHANT_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.gold < gold)
				return new C2G_SOLDIER_ENCHANT_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= (int)gold;
			C2G_SOLDIER_ENCHANT_ACK ack = new C2G_SOLDIER_ENCHANT_ACK { SoldierData = main };
			foreach (SSoldierData sub in subs)
			{
				main.enchantexp += Row(sub).MemMaterialValue;
				ack.DeleteSoldierDataList.Add(RemoveSoldier(user, sub));
			}
			main.enchant = Math.Min(Math.Max(main.enchant, Tables.GetEndEnchant(row.MemRank, main.enchantexp)), row.MemEnchantMax);
			ack.ChangeMoney = user.Data.gold;
			return ack;
		}

		/// <summary>Evolution below rank 6: its rank's stones (FriendEvolData) and gold; the soldier becomes the next of its line.</summary>
		private object Evolution(Session session, C2G_SOLDIER_EVOLUTION_REQ req)
		{
			User user = session.User;
			SSoldierData main = Own(user, req.MainSoldierPK);
			MercenaryBase row = Row(main);
			CFriendEvolvData stones = row == null ? null : Tables.GetFriendEvolvData(row.MemRank);
			long gold = row == null ? -1 : GrowthGold(eMercenaryPlusStarKind.Evolution, row.MemRank);
			if (row == null || row.MemRank >= 6 || stones == null || gold < 0 || row.MemNextCode == 0 || StoneCount(user, stones.MaterialCode) < stones.MaterialValue)
				return new C2G_SOLDIER_EVOLUTION_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.gold < gold)
				return new C2G_SOLDIER_EVOLUTION_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			if (!BecomeNext(main))
				return new C2G_SOLDIER_EVOLUTION_ACK { Result = (int)ERR_CODE.NO_DATA };
			user.Data.gold -= (int)gold;
			TakeStones(user, stones.MaterialCode, stones.MaterialValue);
			return new C2G_SOLDIER_EVOLUTION_ACK { SoldierData = main, ChangeMoney = user.Data.gold };
		}

		/// <summary>Awakening at rank 6: a soldier of the row's awakening material, the rank's stones and gold.</summary>
		private object Wakeup(Session session, C2G_SOLDIER_WAKEUP_REQ req)
		{
			User user = session.User;
			SSoldierData main = Own(user, req.MainSoldierPK);
			MercenaryBase row = Row(main);
			SSoldierData sub = main == null ? null : Material(user, req.SubSoldierPK, main);
			CFriendEvolvData stones = row == null ? null : Tables.GetFriendEvolvData(row.MemRank);
			long gold = row == null ? -1 : GrowthGold(eMercenaryPlusStarKind.Awakening, row.MemRank);
			if (row == null || row.MemRank != 6 || sub == null || sub.soldier_code != row.MemAwakeMatCode || stones == null || gold < 0
				|| StoneCount(user, stones.MaterialCode) < stones.MaterialValue)
				return new C2G_SOLDIER_WAKEUP_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.gold < gold)
				return new C2G_SOLDIER_WAKEUP_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			if (!BecomeNext(main))
				return new C2G_SOLDIER_WAKEUP_ACK { Result = (int)ERR_CODE.NO_DATA };
			user.Data.gold -= (int)gold;
			TakeStones(user, stones.MaterialCode, stones.MaterialValue);
			C2G_SOLDIER_WAKEUP_ACK ack = new C2G_SOLDIER_WAKEUP_ACK { SoldierData = main, ChangeMoney = user.Data.gold };
			ack.SendDeleteSoldierDataList.Add(RemoveSoldier(user, sub));
			return ack;
		}

		/// <summary>Combine: two soldiers of one rank below 6 at their level and enchant maximum make the next of the first's line.</summary>
		private object Combine(Session session, C2G_SOLDIER_COMBINE_REQ req)
		{
			User user = session.User;
			SSoldierData main = Own(user, req.MainSoldierPK);
			MercenaryBase row = Row(main);
			SSoldierData sub = main == null || main.soldier_pk == user.Data.leadersoldier_pk ? null : Material(user, req.SubSoldierPK, main);
			long gold = row == null ? -1 : GrowthGold(eMercenaryPlusStarKind.Combine, row.MemRank);
			if (sub == null || row == null || row.MemRank >= 6 || Row(sub).MemRank != row.MemRank || gold < 0 || !AtMax(main, row) || !AtMax(sub, Row(sub)))
				return new C2G_SOLDIER_COMBINE_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.gold < gold)
				return new C2G_SOLDIER_COMBINE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			if (!BecomeNext(main))
				return new C2G_SOLDIER_COMBINE_ACK { Result = (int)ERR_CODE.NO_DATA };
			user.Data.gold -= (int)gold;
			C2G_SOLDIER_COMBINE_ACK ack = new C2G_SOLDIER_COMBINE_ACK { SoldierData = main, ChangeMoney = user.Data.gold };
			ack.DeleteSoldierDataList.Add(RemoveSoldier(user, sub));
			return ack;
		}

		private static bool AtMax(SSoldierData soldier, MercenaryBase row)
		{
			return soldier.level >= SoldierLevelMax && soldier.enchant >= row.MemEnchantMax;
		}

		/// <summary>
		/// Transcendence with a soldier of the same rank (or a rank 6 one for a rank 7 soldier): the
		/// rank's transcendence gold; the soldier's level cap rises by two.
		/// </summary>
		private object Transcend(Session session, C2G_SOLDIER_TRANSCEND_REQ req)
		{
			User user = session.User;
			SSoldierData main = Own(user, req.MainSoldierPK);
			MercenaryBase row = Row(main);
			SSoldierData sub = main == null ? null : Material(user, req.SubSoldierPK, main);
			uint subRank = sub == null ? 0 : Row(sub).MemRank;
			long gold = row == null ? -1 : GrowthGold(eMercenaryPlusStarKind.Transcendence, row.MemRank);
			if (sub == null || row == null || main.transcend >= TranscendMax || gold < 0 || subRank != row.MemRank && !(row.MemRank == 7 && subRank == 6))
				return new C2G_SOLDIER_TRANSCEND_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.gold < gold)
				return new C2G_SOLDIER_TRANSCEND_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= (int)gold;
			main.transcend++;
			C2G_SOLDIER_TRANSCEND_ACK ack = new C2G_SOLDIER_TRANSCEND_ACK { SoldierData = main, ChangeMoney = user.Data.gold };
			ack.DeleteSoldierDataList.Add(RemoveSoldier(user, sub));
			return ack;
		}

		/// <summary>
		/// Transcendence with a soldier of another rank below 6: the stones and gold of the material's
		/// rank (SoldierTransData), and its chance; the material is used up either way.
		/// </summary>
		private object Transcend2(Session session, C2G_SOLDIER_TRANSCEND_TYPE2_REQ req)
		{
			User user = session.User;
			SSoldierData main = Own(user, req.MainSoldierPK);
			MercenaryBase row = Row(main);
			SSoldierData sub = main == null ? null : Material(user, req.SubSoldierPK, main);
			SoldierTransData trans = sub == null ? null : Tables.GetSoldierTransData(Row(sub).MemRank);
			if (trans == null || row == null || main.transcend >= TranscendMax || Row(sub).MemRank == row.MemRank || StoneCount(user, trans.MatCode) < trans.MatValue)
				return new C2G_SOLDIER_TRANSCEND_TYPE2_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.gold < trans.Gold)
				return new C2G_SOLDIER_TRANSCEND_TYPE2_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= trans.Gold;
			TakeStones(user, trans.MatCode, trans.MatValue);
			if (m_GrowthRandom.Next(100) < trans.Per)
				main.transcend++;
			C2G_SOLDIER_TRANSCEND_TYPE2_ACK ack = new C2G_SOLDIER_TRANSCEND_TYPE2_ACK { SoldierData = main, ChangeMoney = user.Data.gold };
			ack.DeleteSoldierDataList.Add(RemoveSoldier(user, sub));
			return ack;
		}

		/// <summary>Random level-up: for the popup's carats, one to ten levels, up to the soldier's cap.</summary>
		private object RandomLevelUp(Session session, C2G_SOLDIER_RANDOMLEVELUP_REQ req)
		{
			User user = session.User;
			SSoldierData soldier = Own(user, req.SoldierPK);
			int cap = soldier == null ? 0 : SoldierLevelMax + 2 * soldier.transcend;
			if (soldier == null || soldier.level >= cap)
				return new C2G_SOLDIER_RANDOMLEVELUP_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.cash < RandomLevelUpCash)
				return new C2G_SOLDIER_RANDOMLEVELUP_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeCash = user.Data.cash };
			user.Data.cash -= RandomLevelUpCash;
			soldier.level = Math.Min(cap, soldier.level + m_GrowthRandom.Next(1, RandomLevelUpMax + 1));
			soldier.exp = 0;
			return new C2G_SOLDIER_RANDOMLEVELUP_ACK { SoldierData = soldier, ChangeCash = user.Data.cash };
		}

		private object SoldierInvenUpgrade(Session session, C2G_USER_SOLDIERINVEN_UPGRADE_REQ req)
		{
			User user = session.User;
			if (user == null)
				return new C2G_USER_SOLDIERINVEN_UPGRADE_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.cash < SoldierInvenCash)
				return new C2G_USER_SOLDIERINVEN_UPGRADE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeCash = user.Data.cash, ChangeSoldierInven = user.Data.mercenary_inven };
			user.Data.cash -= SoldierInvenCash;
			user.Data.mercenary_inven += SoldierInvenStep;
			return new C2G_USER_SOLDIERINVEN_UPGRADE_ACK { ChangeCash = user.Data.cash, ChangeSoldierInven = user.Data.mercenary_inven };
		}

		/// <summary>
		/// A formation board's level: the request names the window's tab (0 attack, 1 defence, 2 balance),
		/// the answer the board (1 to 3) as the client's record counts them; the gold is the popup's price.
		/// </summary>
		private object BoardLevelUp(Session session, C2G_BOARD_LEVELUP_REQ req)
		{
			User user = session.User;
			if (user == null || req.BoardType < 0 || req.BoardType > 2)
				return new C2G_BOARD_LEVELUP_ACK { Result = (int)ERR_CODE.NO_DATA };
			int level = req.BoardType == 0 ? user.Data.boardlevel_atk : req.BoardType == 1 ? user.Data.boardlevel_def : user.Data.boardlevel_ave;
			int gold = 100 * level + 150 * level * level;
			if (level >= BoardLevelMax)
				return new C2G_BOARD_LEVELUP_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.gold < gold)
				return new C2G_BOARD_LEVELUP_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= gold;
			level++;
			if (req.BoardType == 0) user.Data.boardlevel_atk = level;
			else if (req.BoardType == 1) user.Data.boardlevel_def = level;
			else user.Data.boardlevel_ave = level;
			return new C2G_BOARD_LEVELUP_ACK { BoardType = req.BoardType + 1, BoardLevel = level, ChangeMoney = user.Data.gold };
		}

		// ---- collection ----

		/// <summary>The user's collection, with each soldier code it now holds for the first time added.</summary>
		private List<SSoldierCollection> Collection(User user, List<SSoldierCollection> added)
		{
			List<SSoldierCollection> list;
			if (!m_Collections.TryGetValue(user.Data.user_pk, out list))
				m_Collections[user.Data.user_pk] = list = new List<SSoldierCollection>();
			foreach (SSoldierData soldier in user.Soldiers)
			{
				if (list.Exists(c => c.soldiercode == soldier.soldier_code))
					continue;
				SSoldierCollection entry = new SSoldierCollection { collection_pk = ++m_NextPk, soldiercode = (int)soldier.soldier_code };
				list.Add(entry);
				if (added != null)
					added.Add(entry);
			}
			return list;
		}

		/// <summary>The collection answer with the soldiers newly collected (all of them when asked), or null when none is new.</summary>
		private KeyValuePair<PACKET, object> CollectionAnswer(User user, bool asked)
		{
			if (user == null)
				return new KeyValuePair<PACKET, object>(PACKET.C2G_SOLDIER_COLLECTION_ACK, new C2G_SOLDIER_COLLECTION_ACK { Result = (int)ERR_CODE.NO_DATA });
			List<SSoldierCollection> added = new List<SSoldierCollection>();
			List<SSoldierCollection> all = Collection(user, added);
			if (!asked && added.Count == 0)
				return new KeyValuePair<PACKET, object>(PACKET.C2G_SOLDIER_COLLECTION_ACK, null);
			C2G_SOLDIER_COLLECTION_ACK ack = new C2G_SOLDIER_COLLECTION_ACK { Count = all.Count };
			ack.SoldierCodeList.AddRange(asked ? all : added);
			return new KeyValuePair<PACKET, object>(PACKET.C2G_SOLDIER_COLLECTION_ACK, ack);
		}

		/// <summary>After a request: the collection answer for the soldiers it brought that the user never held before.</summary>
		private void AddNewCollection(Session session, List<KeyValuePair<PACKET, object>> answers)
		{
			if (session.User == null || answers == null)
				return;
			KeyValuePair<PACKET, object> answer = CollectionAnswer(session.User, false);
			if (answer.Value != null)
				answers.Add(answer);
		}

		// ---- visitor boards ----

		/// <summary>The board of a soldier's board number, or null when no soldier of the table has it.</summary>
		private List<BoardComment> Board(int boardNum)
		{
			if (Tables.GetMercenaryDataByBoardNum(boardNum) == null)
				return null;
			List<BoardComment> board;
			if (!m_Boards.TryGetValue(boardNum, out board))
				m_Boards[boardNum] = board = new List<BoardComment>();
			return board;
		}

		private static SSoldierBoard Seen(BoardComment comment, User viewer)
		{
			SSoldierBoard b = comment.Board;
			return new SSoldierBoard { Nick = b.Nick, Comment = b.Comment, LikeCount = comment.Likes.Count, WriteTime = b.WriteTime, Reported = comment.Reports.Contains(viewer.Data.user_pk) };
		}

		/// <summary>A board page: type 1 the first, type 2 the rest after it.</summary>
		private object BoardRead(Session session, C2G_REQUEST_SOLDIER_VISITORBOOK_REQ req)
		{
			List<BoardComment> board = session.User == null ? null : Board(req.SoldierCode);
			if (board == null)
				return new C2G_REQUEST_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST, Type = req.Type };
			int from = req.Type == 1 ? 0 : BoardPage;
			if (from > 0 && board.Count <= from)
				return new C2G_REQUEST_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.E_SOLDIER_EMPTY_BOARD, Type = req.Type };
			int count = req.Type == 1 ? Math.Min(BoardPage, board.Count) : board.Count - from;
			C2G_REQUEST_SOLDIER_VISITORBOOK_ACK ack = new C2G_REQUEST_SOLDIER_VISITORBOOK_ACK { Type = req.Type, IsMore = from + count < board.Count };
			foreach (BoardComment comment in board.GetRange(from, count))
				ack.BoardList.Add(Seen(comment, session.User));
			return ack;
		}

		private BoardComment FindComment(List<BoardComment> board, string nick)
		{
			return board == null ? null : board.Find(c => c.Board.Nick == nick);
		}

		/// <summary>A visitor's line: one a user a board, on top.</summary>
		private object BoardWrite(Session session, C2G_WRITE_SOLDIER_VISITORBOOK_REQ req)
		{
			User user = session.User;
			List<BoardComment> board = user == null ? null : Board(req.SoldierCode);
			if (board == null)
				return new C2G_WRITE_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST };
			if (string.IsNullOrEmpty(req.Text) || FindComment(board, user.Data.nickname) != null)
				return new C2G_WRITE_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.NO_DATA };
			BoardComment comment = new BoardComment { WriterPk = user.Data.user_pk, Board = new SSoldierBoard { Nick = user.Data.nickname, Comment = req.Text, WriteTime = DateTime.Now } };
			board.Insert(0, comment);
			return new C2G_WRITE_SOLDIER_VISITORBOOK_ACK { Board = Seen(comment, user) };
		}

		private object BoardLike(Session session, C2G_LIKE_SOLDIER_VISITORBOOK_REQ req)
		{
			User user = session.User;
			BoardComment comment = user == null ? null : FindComment(Board(req.SoldierCode), req.NickName);
			if (comment == null)
				return new C2G_LIKE_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST };
			if (comment.WriterPk == user.Data.user_pk || !comment.Likes.Add(user.Data.user_pk))
				return new C2G_LIKE_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.NO_DATA };
			return new C2G_LIKE_SOLDIER_VISITORBOOK_ACK { Nick = req.NickName, LikeCount = comment.Likes.Count };
		}

		private object BoardReport(Session session, C2G_REPORT_SOLDIER_VISITORBOOK_REQ req)
		{
			User user = session.User;
			BoardComment comment = user == null ? null : FindComment(Board(req.SoldierCode), req.NickName);
			if (comment == null)
				return new C2G_REPORT_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST };
			if (comment.WriterPk == user.Data.user_pk || !comment.Reports.Add(user.Data.user_pk))
				return new C2G_REPORT_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.NO_DATA };
			return new C2G_REPORT_SOLDIER_VISITORBOOK_ACK { Nick = req.NickName };
		}

		private object BoardDelete(Session session, C2G_DELETE_SOLDIER_VISITORBOOK_REQ req)
		{
			User user = session.User;
			List<BoardComment> board = user == null ? null : Board(req.SoldierCode);
			BoardComment mine = FindComment(board, user == null ? null : user.Data.nickname);
			if (mine == null)
				return new C2G_DELETE_SOLDIER_VISITORBOOK_ACK { Result = (int)ERR_CODE.NO_DATA };
			board.Remove(mine);
			return new C2G_DELETE_SOLDIER_VISITORBOOK_ACK();
		}
	}
}
