// The stand-in game server's in-memory state and its answers: accounts, users (their data, soldiers,
// items, cleared dungeons, mail, friends) and guilds, changed only by the requests themselves. The
// numbers it makes up itself (starting gold) are
// this stand-in's own simple rules, not the game's tables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ServerNet.MsSql;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	/// <summary>One connection: the account that logged in on it and the dungeon it entered.</summary>
	public sealed class Session
	{
		public Account Account;
		public DungeonRun Dungeon;
		public string PayLoad;
		/// <summary>Sends a packet to this connection outside an answer (GameHost sets it).</summary>
		public Action<PACKET, object> Push;

		public User User
		{
			get { return Account == null ? null : Account.User; }
		}
	}

	public sealed class Account
	{
		public long Pk;
		public string Name;
		public User User;
		public string Email;
		public string HomePush;
		public List<string> Reports = new List<string>();
	}

	public sealed class DungeonRun
	{
		public int MapID;
		public List<long> SoldierPKs;
		public int Gold;
		public int Exp;
	}

	public sealed class User
	{
		public SUserData Data;
		public List<SSoldierData> Soldiers = new List<SSoldierData>();
		public List<SItemData> Items = new List<SItemData>();
		public List<SMaterialItemData> Materials = new List<SMaterialItemData>();
		/// <summary>The siege weapons owned, each by its weapon id (the 1-based place of its unit in the soldier table's attack or defence units).</summary>
		public List<CTblSiegeAtkWeapon> SiegeAtk = new List<CTblSiegeAtkWeapon>();
		public List<CTblSiegeDefWeapon> SiegeDef = new List<CTblSiegeDefWeapon>();
		public Dictionary<int, SClearDungoenData> Dungeons = new Dictionary<int, SClearDungoenData>();
		public List<SMailBox> Mails = new List<SMailBox>();
		public HashSet<long> Friends = new HashSet<long>();
		public HashSet<long> FriendRequests = new HashSet<long>();
		public List<SQuest> Quests = new List<SQuest>();
		public CTblDailyDungeon Daily = new CTblDailyDungeon();
		public SKeyData Key = new SKeyData();
		public long GuildPk;
		public int FriendDeleteCount;
		public CTblGlobalSkill GlobalSkill = new CTblGlobalSkill();
		public DateTime AttendanceDate;
		public int AttendanceDay;
		public int AttendanceStraight;
		public List<SDestinyTower> Towers = new List<SDestinyTower>();
		public int HellResets;
		public DateTime Created = DateTime.Now;
		/// <summary>The log in that ended an absence of GameState.EventDays or more (the comeback event's start).</summary>
		public DateTime ComebackDate;
		public int NewUserRewards;
		public DateTime NewUserRewardDate;
		public int ComebackRewards;
		public DateTime ComebackRewardDate;
		/// <summary>The grow package bought (a store purchase) and its levels' rewards taken.</summary>
		public bool GrowPackage;
		public HashSet<int> GrowRewards = new HashSet<int>();
		public bool Reviewed;
		/// <summary>The last kill count the battle reported for each dungeon.</summary>
		public Dictionary<int, int> DungeonKills = new Dictionary<int, int>();
	}

	public sealed class Guild
	{
		public SGuildInfo Info;
		public List<long> Members = new List<long>();
		public long MasterPk;
		/// <summary>Players asking to join a guild that approves each request (join type 2).</summary>
		public List<long> Requests = new List<long>();
	}

	public sealed partial class GameState
	{
		public const int StartGold = 10000;
		public const int StartKeys = 30;
		/// <summary>A new user's first soldier, its leader (the lobby's windows load the leader's model, friends see its icon).</summary>
		public const int StartSoldier = 1001;
		public const int AttendanceDays = 28;

		private readonly object m_Lock = new object();
		private readonly Dictionary<string, Account> m_Accounts = new Dictionary<string, Account>();
		private readonly Dictionary<long, User> m_Users = new Dictionary<long, User>();
		private readonly Dictionary<long, Guild> m_Guilds = new Dictionary<long, Guild>();
		private readonly Dictionary<PACKET, Func<Session, byte[], List<KeyValuePair<PACKET, object>>>> m_Handlers = new Dictionary<PACKET, Func<Session, byte[], List<KeyValuePair<PACKET, object>>>>();
		private readonly HashSet<string> m_TablesRead = new HashSet<string>();
		private long m_NextPk = 1000;

		/// <summary>The game's data tables as this server has read them (its own parser, not the client's).</summary>
		public readonly COtherXMLParser Tables = new COtherXMLParser();

		public GameState()
		{
			On<C2G_SERVER_TIME_REQ>(PACKET.C2G_SERVER_TIME_REQ, (s, r) => new C2G_SERVER_TIME_ACK { CurrentServerTime = DateTime.Now });
			On<C2G_ACCOUNT_LOGIN_REQ>(PACKET.C2G_ACCOUNT_LOGIN_REQ, AccountLogin);
			On<C2G_USER_CREATE_REQ>(PACKET.C2G_USER_CREATE_REQ, UserCreate);
			m_Handlers[PACKET.C2G_USER_DATA_REQ] = (s, body) => UserData(s);
			On<C2G_USER_TUTORIAL_REQ>(PACKET.C2G_USER_TUTORIAL_REQ, Tutorial);
			On<C2G_PAY_LOAD_REQ>(PACKET.C2G_PAY_LOAD_REQ, PayLoad);
			On<C2G_MAILBOX_LOAD_REQ>(PACKET.C2G_MAILBOX_LOAD_REQ, MailLoad);
			On<C2G_MAILBOX_REWARDGET_REQ>(PACKET.C2G_MAILBOX_REWARDGET_REQ, MailReward);
			On<C2G_FRIEND_SEARCH_RECOMMEND_REQ>(PACKET.C2G_FRIEND_SEARCH_RECOMMEND_REQ, FriendRecommend);
			On<C2G_FRIEND_SEARCH_REQ>(PACKET.C2G_FRIEND_SEARCH_REQ, FriendSearch);
			On<C2G_FRIEND_REQUEST_REQ>(PACKET.C2G_FRIEND_REQUEST_REQ, FriendRequest);
			On<C2G_FRIEND_ACCEPT_REQ>(PACKET.C2G_FRIEND_ACCEPT_REQ, FriendAccept);
			On<C2G_FRIEND_DELETE_REQ>(PACKET.C2G_FRIEND_DELETE_REQ, FriendDelete);
			On<C2G_GUILD_BUILD_REQ>(PACKET.C2G_GUILD_BUILD_REQ, GuildBuild);
			On<C2G_GUILD_INFO_REQ>(PACKET.C2G_GUILD_INFO_REQ, GuildInfo);
			On<C2G_GUILD_FIND_REQ>(PACKET.C2G_GUILD_FIND_REQ, GuildFind);
			On<C2G_GUILD_REQUEST_REQ>(PACKET.C2G_GUILD_REQUEST_REQ, GuildRequest);
			On<C2G_GUILD_OUT_REQ>(PACKET.C2G_GUILD_OUT_REQ, GuildOut);
			On<C2G_GUILD_WITHDRAWAL_REQ>(PACKET.C2G_GUILD_WITHDRAWAL_REQ, GuildWithdrawal);
			On<C2G_GUILD_JOIN_TYPE_REQ>(PACKET.C2G_GUILD_JOIN_TYPE_REQ, GuildJoinType);
			On<C2G_GUILD_REQUEST_LIST_REQ>(PACKET.C2G_GUILD_REQUEST_LIST_REQ, GuildRequestList);
			On<C2G_GUILD_REQUEST_CANCEL_REQ>(PACKET.C2G_GUILD_REQUEST_CANCEL_REQ, GuildRequestCancel);
			On<C2G_SOLDIER_CHANGELEADER_REQ>(PACKET.C2G_SOLDIER_CHANGELEADER_REQ, ChangeLeader);
			On<C2G_SOLDIER_SALE_REQ>(PACKET.C2G_SOLDIER_SALE_REQ, SoldierSale);
			On<C2G_ITEM_EQUIP_REQ>(PACKET.C2G_ITEM_EQUIP_REQ, ItemEquip);
			On<C2G_ITEM_SALE_REQ>(PACKET.C2G_ITEM_SALE_REQ, ItemSale);
			OnGlobalSkillsAndCheats();
			OnShop();
			OnGuild();
			OnGuildBattle();
			OnTown();
			OnSiege();
			OnArena();
			OnRaid();
			OnDungeons();
			OnRewards();
			OnEvents();
			OnFriends();
			OnAccount();
			OnSoldiers();
			OnItems();
			OnChat();
			OnQuests();
		}

		/// <summary>
		/// Reads one of the game's data tables into Tables with the game's own reader, as the client's
		/// CLoadAssetbundle_XLS does: the TextAsset "XLS/NAME" of the stand-in engine's Resources (the file
		/// Resources/XLS/NAME.bytes in the folder GAME_ASSETS_DIR names). Each table is read once; one with no
		/// file stays empty. Called while the state is made (each area's On... method).
		/// </summary>
		private void ReadTable(string name, Action<COtherXMLParser, BinaryReader> reader)
		{
			if (!m_TablesRead.Add(name))
				return;
			UnityEngine.TextAsset text = UnityEngine.Resources.Load("XLS/" + name, typeof(UnityEngine.TextAsset)) as UnityEngine.TextAsset;
			if (text == null || text.bytes.Length == 0)
				return;
			using (BinaryReader br = new BinaryReader(new MemoryStream(text.bytes)))
				reader(Tables, br);
		}

		/// <summary>
		/// The answers to one request, or null when this state has no handler for it.
		/// </summary>
		public List<KeyValuePair<PACKET, object>> Handle(Session session, PACKET packet, byte[] body)
		{
			Func<Session, byte[], List<KeyValuePair<PACKET, object>>> handler;
			if (!m_Handlers.TryGetValue(packet, out handler))
				return null;
			lock (m_Lock)
			{
				List<KeyValuePair<PACKET, object>> answers = handler(session, body);
				AddNewCollection(session, answers);
				AddNewItemCollection(session, answers);
				AddGoalUpdates(session, answers);
				AddLevelEventUpdates(session, answers);
				return answers;
			}
		}

		public void Leave(Session session)
		{
			lock (m_Lock)
			{
				session.Dungeon = null;
				m_Online.Remove(session);
				m_ChatChannels.Remove(session);
			}
		}

		private void On<TReq>(PACKET request, Func<Session, TReq, object> handler)
		{
			m_Handlers[request] = (session, body) =>
			{
				object answer = handler(session, ProtoLoader.DeserializeProtoObject<TReq>(body));
				return answer as List<KeyValuePair<PACKET, object>> ?? new List<KeyValuePair<PACKET, object>> { new KeyValuePair<PACKET, object>(request + 1, FillDefaults(answer)) };
			};
		}

		/// <summary>
		/// Gives every empty record field of an answer a blank record, as the game reads them without
		/// checking (a guild record with pk 0 means no guild).
		/// </summary>
		public static object FillDefaults(object message)
		{
			if (message == null)
				return null;
			foreach (FieldInfo field in message.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type type = field.FieldType;
				if (field.GetValue(message) != null || !type.IsDefined(typeof(ProtoBuf.ProtoContractAttribute), false))
					continue;
				if (type.GetConstructor(Type.EmptyTypes) != null)
					field.SetValue(message, Activator.CreateInstance(type));
			}
			return message;
		}

		// ---- account and user ----

		private object AccountLogin(Session session, C2G_ACCOUNT_LOGIN_REQ req)
		{
			if (string.IsNullOrEmpty(req.Account))
				return new C2G_ACCOUNT_LOGIN_ACK { Result = (int)ERR_CODE.NO_DATA };
			Account account;
			if (!m_Accounts.TryGetValue(req.Account, out account))
			{
				account = new Account { Pk = ++m_NextPk, Name = req.Account };
				m_Accounts.Add(req.Account, account);
			}
			session.Account = account;
			if (account.User != null)
			{
				if (account.User.Data.last_access_time.AddDays(EventDays) <= DateTime.Now)
					account.User.ComebackDate = DateTime.Now;
				account.User.Data.last_access_time = DateTime.Now;
			}
			return new C2G_ACCOUNT_LOGIN_ACK { Result = (int)ERR_CODE.SUCCESS, UserExist = account.User == null ? 0 : 1 };
		}

		private object UserCreate(Session session, C2G_USER_CREATE_REQ req)
		{
			if (session.Account == null || session.User != null || string.IsNullOrEmpty(req.NickName))
				return new C2G_USER_CREATE_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (FindByNick(req.NickName) != null)
				return new C2G_USER_CREATE_ACK { Result = (int)ERR_CODE.USER_NICKNAME_SAME };
			User user = new User();
			user.Data = new SUserData
			{
				user_pk = ++m_NextPk,
				account_pk = session.Account.Pk,
				nickname = req.NickName,
				level = 1,
				gold = StartGold,
				item_inven = 100,
				mercenary_inven = 30,
				boardlevel_atk = 1,
				boardlevel_def = 1,
				boardlevel_ave = 1,
				last_access_time = DateTime.Now,
				last_logout_time = DateTime.Now,
			};
			user.Daily.user_pk = user.Data.user_pk;
			SSoldierData leader = new SSoldierData { soldier_pk = ++m_NextPk, soldier_code = StartSoldier, level = 1 };
			user.Soldiers.Add(leader);
			user.Data.leadersoldier_pk = leader.soldier_pk;
			NewSiegeWeapons(user);
			user.Key = new SKeyData { key_pk = ++m_NextPk, key_count = StartKeys, key_Max_time = DateTime.Now, siege_key_count = SiegeKeys, siege_key_Max_time = DateTime.Now };
			session.Account.User = user;
			m_Users.Add(user.Data.user_pk, user);
			return new C2G_USER_CREATE_ACK { Result = (int)ERR_CODE.SUCCESS };
		}

		private User FindByNick(string nick)
		{
			foreach (User user in m_Users.Values)
			{
				if (string.Equals(user.Data.nickname, nick, StringComparison.OrdinalIgnoreCase))
					return user;
			}
			return null;
		}

		/// <summary>The user data answer in its five parts; the first carries the result.</summary>
		private List<KeyValuePair<PACKET, object>> UserData(Session session)
		{
			User user = session.User;
			C2G_USER_DATA_ACK1 ack1 = new C2G_USER_DATA_ACK1 { ServerTime = DateTime.Now };
			C2G_USER_DATA_ACK2 ack2 = new C2G_USER_DATA_ACK2 { NextDefaultTime = DateTime.Today.AddDays(1), StarInitTime = DateTime.Today.AddDays(1), MonthPaymentDay = DateTime.Now };
			C2G_USER_DATA_ACK3 ack3 = new C2G_USER_DATA_ACK3();
			C2G_USER_DATA_ACK4 ack4 = new C2G_USER_DATA_ACK4();
			C2G_USER_DATA_ACK5 ack5 = new C2G_USER_DATA_ACK5();
			// Counted first, so the day's attendance mail is in the mailbox the answer carries.
			C2G_ATTENDANCE_CHECK_ACK attendance = user == null ? null : Attendance(user);
			if (user == null)
			{
				ack1.Result = (int)ERR_CODE.NO_DATA;
			}
			else
			{
				user.Data.gallon = Town(user.Data.user_pk).Gallon;
				ack1.UserData = user.Data;
				ack1.ArenaDefenceData = ArenaDefenceOf(user);
				ack1.GlobalSkill = user.GlobalSkill;
				ack1.DailyDungeonList = user.Daily;
				ack1.DungeonDataList.AddRange(user.Dungeons.Values);
				ack1.DestinyTowerList.AddRange(user.Towers);
				ack1.KeyDataList.Add(Keys(user));
				ack1.AchievementList.AddRange(Achievements(user));
				ack1.MailBoxDataList.AddRange(user.Mails);
				ack1.SoldierCollectionList.AddRange(Collection(user, null));
				ack1.ItemCollectionList.AddRange(ItemCollection(user, null));
				foreach (long pk in user.Friends)
					ack1.AcceptFriendList.Add(FriendData(m_Users[pk]));
				foreach (long pk in user.FriendRequests)
					ack1.RequestFriendList.Add(FriendData(m_Users[pk]));
				ack2.ShopTimeBuy = ShopTimes(user);
				ack2.PanterData = Panther(user).Key;
				ack2.CaratAccrue = Get(m_CaratsBought, user);
				ack2.CaratReward = Get(m_CaratBonuses, user);
				ack2.Friend_Count = user.Friends.Count;
				ack2.Friend_Request_Count = user.FriendRequests.Count;
				ack2.DeleteCount = user.FriendDeleteCount;
				ack2.HellInitSpend = HellResetPrice(user);
				ack2.HellInitCount = user.HellResets;
				FillStars(user, ack2);
				ack2.RecommendFriendList.AddRange(Recommend(user));
				ack2.TR_AccessTime = new STR_AccessTime { process_count = AccessRewards(user) };
				ack2.Tr_KeyReward = PlayEvents(user).KeyReward;
				ack2.SiegeAtkWeaponList.AddRange(user.SiegeAtk);
				ack2.SiegeDefWeaponList.AddRange(user.SiegeDef);
				ack2.SiegeMyData = MySiege(user);
				ack3.SoldierDataList.AddRange(user.Soldiers);
				ack4.ItemDataList.AddRange(user.Items);
				ack4.MaterialItemDataList.AddRange(user.Materials);
				ack5.QuestList.AddRange(user.Quests);
				Guild guild;
				if (user.GuildPk != 0 && m_Guilds.TryGetValue(user.GuildPk, out guild))
				{
					ack5.GuildInfo = guild.Info;
					ack5.GuildMemberList.AddRange(Members(guild));
				}
				ack5.RequestGuildList.AddRange(m_Guilds.Values.Where(g => g.Requests.Contains(user.Data.user_pk)).Select(g => g.Info));
			}
			List<KeyValuePair<PACKET, object>> answers = new List<KeyValuePair<PACKET, object>>
			{
				new KeyValuePair<PACKET, object>(PACKET.C2G_USER_DATA_ACK1, FillDefaults(ack1)),
				new KeyValuePair<PACKET, object>(PACKET.C2G_USER_DATA_ACK2, FillDefaults(ack2)),
				new KeyValuePair<PACKET, object>(PACKET.C2G_USER_DATA_ACK3, FillDefaults(ack3)),
				new KeyValuePair<PACKET, object>(PACKET.C2G_USER_DATA_ACK4, FillDefaults(ack4)),
				new KeyValuePair<PACKET, object>(PACKET.C2G_USER_DATA_ACK5, FillDefaults(ack5)),
			};
			if (user != null)
			{
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_ATTENDANCE_CHECK_ACK, attendance));
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_PLAY_EVENT_LOAD_ACK, PlayEventLoad(user)));
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_FRIEND_REFER_INFO_ACK, ReferInfo(user)));
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_GUILD_BATTLE_TIME_NTF, GuildBattleTime()));
				if (m_Guilds.ContainsKey(user.GuildPk))
					answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_USER_DATA_GUILDMESSAGE_ACK, GuildChatLoad(m_Guilds[user.GuildPk])));
			}
			return answers;
		}

		/// <summary>
		/// The day's attendance, counted at the first user data of each day: the month's day (1 to 28, then
		/// again from 1) and the days in a row; the day's reward goes to the mailbox.
		/// </summary>
		private C2G_ATTENDANCE_CHECK_ACK Attendance(User user)
		{
			DateTime today = DateTime.Today;
			if (user.AttendanceDate != today)
			{
				user.AttendanceStraight = user.AttendanceDate == today.AddDays(-1) ? user.AttendanceStraight + 1 : 1;
				user.AttendanceDay = user.AttendanceDay % AttendanceDays + 1;
				user.AttendanceDate = today;
				AttendanceMail(user);
			}
			return new C2G_ATTENDANCE_CHECK_ACK { AttendanceData = new SAttendance { chacknum = user.AttendanceDay, straight = user.AttendanceStraight } };
		}

		/// <summary>The pk of the soldier or item a growth tutorial's start brings (the client's lists show only it then).</summary>
		private const long TutorialPk = long.MaxValue - 10;

		private SSoldierData TutorialSoldier(long pk, int code)
		{
			return new SSoldierData { soldier_pk = pk, soldier_code = code, level = Common.Define.CharacterLevelMax, enchant = Tables.GetMercenaryData((uint)code).MemEnchantMax };
		}

		/// <summary>Whether a tutorial runs: the server keeps its start bit and not yet its end bit.</summary>
		private static bool TutorialRuns(User user, long start, long end)
		{
			return (user.Data.sidetutorial & (start | end)) == start;
		}

		private object Tutorial(Session session, C2G_USER_TUTORIAL_REQ req)
		{
			if (session.User == null)
				return new C2G_USER_TUTORIAL_ACK { Result = (int)ERR_CODE.NO_DATA };
			long begun = req.State & ~session.User.Data.sidetutorial;
			session.User.Data.sidetutorial |= req.State;
			C2G_USER_TUTORIAL_ACK ack = new C2G_USER_TUTORIAL_ACK { SideTutorial = session.User.Data.sidetutorial };
			// The item equip tutorial (begun by bit 64) and the skill book one (bit 256) equip an item: each start
			// brings its item to the bag, weapon 10001 or skill book 13001 (ItemData); the skill book combine one (bit 1024)
			// makes a book of two: its start brings two 13001.
			int code = (begun & 64) != 0 ? 10001 : (begun & (256 | 1024)) != 0 ? 13001 : 0;
			ack.ItemData = new SItemData[code == 0 ? 0 : (begun & 1024) != 0 ? 2 : 1];
			for (int i = 0; i < ack.ItemData.Length; i++)
			{
				ack.ItemData[i] = new SItemData { item_pk = ++m_NextPk, item_code = code };
				session.User.Items.Add(ack.ItemData[i]);
			}
			// The soldier evolution (begun by 16384) and combine (65536) tutorials grow the soldiers their start brings,
			// which the upgrade window alone lists then (pks long.MaxValue - 10 and - 11 at the top level and enchant that
			// evolution and combine ask; soldier 1001, and for the combine 1008, whose kind it takes without a question):
			// shown, never kept, so each start (a replay of its stage before its end) brings them again.
			if ((req.State & 16384) != 0)
				ack.SoldierData = new[] { TutorialSoldier(TutorialPk, 1001) };
			if ((req.State & 65536) != 0)
				ack.SoldierData = new[] { TutorialSoldier(TutorialPk, 1008), TutorialSoldier(TutorialPk - 1, 1008) };
			// The item evolution tutorial (begun by 262144) promotes the weapon its start brings (10001 at that pk and at its
			// top enchant, which the promotion list alone shows then; the user's own stone 14001 its row asks), as those.
			if ((req.State & 262144) != 0)
				ack.ItemData = new[] { new SItemData { item_pk = TutorialPk, item_code = 10001, enchant = (int)Tables.GetItemData(10001u).LimitEnchant } };
			return ack;
		}

		// ---- dungeons ----

		// ---- soldiers and items ----

		private object ChangeLeader(Session session, C2G_SOLDIER_CHANGELEADER_REQ req)
		{
			if (session.User == null || session.User.Soldiers.Find(s => s.soldier_pk == req.SoldierPK) == null)
				return new C2G_SOLDIER_CHANGELEADER_ACK { Result = (int)ERR_CODE.NO_DATA };
			session.User.Data.leadersoldier_pk = req.SoldierPK;
			return new C2G_SOLDIER_CHANGELEADER_ACK { SoldierPK = req.SoldierPK };
		}

		/// <summary>A sale of soldiers other than the leader, each at its rank and level's price (SoldierSellData); the items they wore go with them.</summary>
		private object SoldierSale(Session session, C2G_SOLDIER_SALE_REQ req)
		{
			User user = session.User;
			if (user == null || req.SoldierPKList.Count == 0 || req.SoldierPKList.Contains(user.Data.leadersoldier_pk)
				|| req.SoldierPKList.Exists(pk => Row(Own(user, pk)) == null))
				return new C2G_SOLDIER_SALE_ACK { Result = (int)ERR_CODE.NO_DATA, ChangeMoney = user == null ? 0 : user.Data.gold };
			C2G_SOLDIER_SALE_ACK ack = new C2G_SOLDIER_SALE_ACK();
			foreach (long pk in req.SoldierPKList)
			{
				SSoldierData soldier = Own(user, pk);
				if (soldier == null)
					continue;
				user.Data.gold += Tables.GetSoldierSellGold(Row(soldier).MemRank, soldier.level);
				ack.SaleSoldierList.Add(RemoveSoldier(user, soldier));
			}
			ack.ChangeMoney = user.Data.gold;
			return ack;
		}

		/// <summary>
		/// Puts an item of the bag on a soldier (ResultType 1; 2 when it takes the place of one, which
		/// is used up), or takes off an item the soldier wears for UnEquipCash carats (ResultType 0).
		/// </summary>
		private object ItemEquip(Session session, C2G_ITEM_EQUIP_REQ req)
		{
			User user = session.User;
			SItemData item = user == null ? null : user.Items.Find(i => i.item_pk == req.ItemPK);
			if (item == null || user.Soldiers.Find(s => s.soldier_pk == req.SoldierPK) == null)
				return new C2G_ITEM_EQUIP_ACK { Result = (int)ERR_CODE.NO_DATA };
			C2G_ITEM_EQUIP_ACK ack = new C2G_ITEM_EQUIP_ACK { ChangeItemPK = item.item_pk, SoldierPK = req.SoldierPK, EquipType = req.EquipType, ChangeCash = user.Data.cash };
			if (item.equiped_soldier == req.SoldierPK)
			{
				if (user.Data.cash < UnEquipCash)
					return new C2G_ITEM_EQUIP_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeCash = user.Data.cash };
				user.Data.cash -= UnEquipCash;
				item.equiped_soldier = 0;
				item.equiped_type = 0;
				ack.ChangeCash = user.Data.cash;
				return ack;
			}
			SItemData worn = user.Items.Find(i => i.equiped_soldier == req.SoldierPK && i.equiped_type == req.EquipType);
			ack.ResultType = worn == null ? 1 : 2;
			if (worn != null)
			{
				user.Items.Remove(worn);
				ack.DeleteItemPK = worn.item_pk;
			}
			item.equiped_soldier = req.SoldierPK;
			item.equiped_type = req.EquipType;
			return ack;
		}

		/// <summary>An item of the bag sells for its ItemData row's sale gold, the price the client's sale popup shows.</summary>
		private object ItemSale(Session session, C2G_ITEM_SALE_REQ req)
		{
			User user = session.User;
			SItemData item = user == null ? null : user.Items.Find(i => i.item_pk == req.ItemPK);
			CItemData row = item == null ? null : Tables.GetItemData((uint)item.item_code);
			if (row == null || item.equiped_soldier != 0)
				return new C2G_ITEM_SALE_ACK { Result = (int)ERR_CODE.NO_DATA, ChangeMoney = user == null ? 0 : user.Data.gold };
			user.Items.Remove(item);
			user.Data.gold += row.SellGold;
			return new C2G_ITEM_SALE_ACK { SaleItemPK = item.item_pk, ChangeMoney = user.Data.gold };
		}

		// ---- payment, mail ----

		/// <summary>A fresh payload the store purchase must carry back.</summary>
		private object PayLoad(Session session, C2G_PAY_LOAD_REQ req)
		{
			session.PayLoad = Guid.NewGuid().ToString("N");
			return new C2G_PAY_LOAD_PUBLISH_ACK { payload = session.PayLoad };
		}

		private object MailLoad(Session session, C2G_MAILBOX_LOAD_REQ req)
		{
			if (session.User == null)
				return new C2G_MAILBOX_LOAD_ACK { Result = (int)ERR_CODE.NO_DATA };
			C2G_MAILBOX_LOAD_ACK ack = new C2G_MAILBOX_LOAD_ACK { ServerTime = DateTime.Now };
			ack.Mail.AddRange(session.User.Mails);
			return ack;
		}

		// ---- friends ----

		private SFriendData FriendData(User user)
		{
			SSoldierData leader = user.Soldiers.Find(s => s.soldier_pk == user.Data.leadersoldier_pk);
			return new SFriendData
			{
				user_pk = user.Data.user_pk,
				nickname = user.Data.nickname,
				level = user.Data.level,
				leader_code = leader == null ? 0 : (int)leader.soldier_code,
				leader_level = leader == null ? 0 : leader.level,
				leader_enchant = leader == null ? 0 : leader.enchant,
				logout_time = user.Data.last_logout_time,
				honor_time = DateTime.MinValue,
			};
		}

		private List<SFriendData> Recommend(User me)
		{
			List<SFriendData> list = new List<SFriendData>();
			foreach (User other in m_Users.Values)
			{
				if (other == me || me.Friends.Contains(other.Data.user_pk) || list.Count >= 10)
					continue;
				list.Add(FriendData(other));
			}
			return list;
		}

		private object FriendRecommend(Session session, C2G_FRIEND_SEARCH_RECOMMEND_REQ req)
		{
			if (session.User == null)
				return new C2G_FRIEND_SEARCH_RECOMMEND_ACK { Result = (int)ERR_CODE.NO_DATA };
			C2G_FRIEND_SEARCH_RECOMMEND_ACK ack = new C2G_FRIEND_SEARCH_RECOMMEND_ACK();
			ack.RecommendFriendList.AddRange(Recommend(session.User));
			return ack;
		}

		private object FriendSearch(Session session, C2G_FRIEND_SEARCH_REQ req)
		{
			User other = string.IsNullOrEmpty(req.NickName) ? null : FindByNick(req.NickName);
			if (session.User == null || other == null || other == session.User)
				return new C2G_FRIEND_SEARCH_ACK { Result = (int)ERR_CODE.NO_DATA };
			return new C2G_FRIEND_SEARCH_ACK { RecommendFriend = FriendData(other) };
		}

		private object FriendRequest(Session session, C2G_FRIEND_REQUEST_REQ req)
		{
			User me = session.User;
			User other;
			if (me == null || !m_Users.TryGetValue(req.OtherUserPK, out other) || other == me || me.Friends.Contains(req.OtherUserPK))
				return new C2G_FRIEND_REQUEST_ACK { Result = (int)ERR_CODE.NO_DATA };
			other.FriendRequests.Add(me.Data.user_pk);
			return new C2G_FRIEND_REQUEST_ACK();
		}

		private object FriendAccept(Session session, C2G_FRIEND_ACCEPT_REQ req)
		{
			User me = session.User;
			User other;
			if (me == null || !me.FriendRequests.Contains(req.OtherUserPK) || !m_Users.TryGetValue(req.OtherUserPK, out other))
				return new C2G_FRIEND_ACCEPT_ACK { Result = (int)ERR_CODE.NO_DATA };
			me.FriendRequests.Remove(req.OtherUserPK);
			other.FriendRequests.Remove(me.Data.user_pk);
			me.Friends.Add(other.Data.user_pk);
			other.Friends.Add(me.Data.user_pk);
			return new C2G_FRIEND_ACCEPT_ACK { AcceptFriend = FriendData(other) };
		}

		private object FriendDelete(Session session, C2G_FRIEND_DELETE_REQ req)
		{
			User me = session.User;
			User other;
			if (me == null || !me.Friends.Remove(req.OtherUserPK))
				return new C2G_FRIEND_DELETE_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (m_Users.TryGetValue(req.OtherUserPK, out other))
				other.Friends.Remove(me.Data.user_pk);
			me.FriendDeleteCount++;
			return new C2G_FRIEND_DELETE_ACK { DeleteCount = me.FriendDeleteCount };
		}

		// ---- guilds ----

		private List<SGuildMember> Members(Guild guild)
		{
			List<SGuildMember> list = new List<SGuildMember>();
			foreach (long pk in guild.Members)
			{
				User user = m_Users[pk];
				SSoldierData leader = user.Soldiers.Find(s => s.soldier_pk == user.Data.leadersoldier_pk);
				list.Add(WithTown(new SGuildMember
				{
					user_pk = pk,
					nickname = user.Data.nickname,
					level = user.Data.level,
					position = Position(guild, pk),
					leadersoldier_code = leader == null ? 0 : leader.soldier_code,
					last_access_time = user.Data.last_access_time,
				}));
			}
			return list;
		}

		private object GuildBuild(Session session, C2G_GUILD_BUILD_REQ req)
		{
			User user = session.User;
			if (user == null || user.GuildPk != 0)
				return new C2G_GUILD_BUILD_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (string.IsNullOrEmpty(req.Name) || m_Guilds.Values.Count > 0 && FindGuild(req.Name) != null)
				return new C2G_GUILD_BUILD_ACK { Result = (int)ERR_CODE.GUILD_NAME_FAIL, Gold = user.Data.gold };
			if (user.Data.gold < GuildBuildGold)
				return new C2G_GUILD_BUILD_ACK { Result = (int)ERR_CODE.GUILD_CASH_FAIL, Gold = user.Data.gold };
			user.Data.gold -= GuildBuildGold;
			Guild guild = new Guild { MasterPk = user.Data.user_pk };
			guild.Info = new SGuildInfo { guild_pk = ++m_NextPk, name = req.Name, text = req.Text, emblem = req.Emblem, level = 1, castle_level = 1, market_level = 1, temple_level = 1, factory_level = 1, max_member_count = CastleMembers(1), join_type = 1, notice = string.Empty, puzzle_reward = Tables.MemGuildPuzzleData.Keys.DefaultIfEmpty().Min() };
			guild.Members.Add(user.Data.user_pk);
			guild.Info.member_count = guild.Members.Count;
			m_Guilds.Add(guild.Info.guild_pk, guild);
			user.GuildPk = guild.Info.guild_pk;
			C2G_GUILD_BUILD_ACK ack = new C2G_GUILD_BUILD_ACK { GuildInfo = guild.Info, Gold = user.Data.gold };
			ack.MemberList.AddRange(Members(guild));
			return ack;
		}

		private Guild FindGuild(string name)
		{
			foreach (Guild guild in m_Guilds.Values)
			{
				if (string.Equals(guild.Info.name, name, StringComparison.OrdinalIgnoreCase))
					return guild;
			}
			return null;
		}

		private object GuildInfo(Session session, C2G_GUILD_INFO_REQ req)
		{
			Guild guild;
			if (session.User == null || !m_Guilds.TryGetValue(session.User.GuildPk, out guild))
				return new C2G_GUILD_INFO_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			C2G_GUILD_INFO_ACK ack = new C2G_GUILD_INFO_ACK { GuildInfo = guild.Info };
			ack.MemberList.AddRange(Members(guild));
			return ack;
		}

		private object GuildFind(Session session, C2G_GUILD_FIND_REQ req)
		{
			C2G_GUILD_FIND_ACK ack = new C2G_GUILD_FIND_ACK();
			foreach (Guild guild in m_Guilds.Values)
			{
				if (string.IsNullOrEmpty(req.Name) || req.Name == "0" || guild.Info.name.IndexOf(req.Name, StringComparison.OrdinalIgnoreCase) >= 0)
					ack.GuildList.Add(guild.Info);
			}
			return ack;
		}

		/// <summary>Joining a guild with room: at once for join type 1, kept for the master's approval for type 2.</summary>
		private object GuildRequest(Session session, C2G_GUILD_REQUEST_REQ req)
		{
			User user = session.User;
			Guild guild;
			if (user == null || user.GuildPk != 0 || !m_Guilds.TryGetValue(req.GuildPK, out guild))
				return new C2G_GUILD_REQUEST_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (guild.Members.Count >= guild.Info.max_member_count)
				return new C2G_GUILD_REQUEST_ACK { Result = (int)ERR_CODE.GUILD_T_DATA_FULL };
			if (guild.Info.join_type == 2)
			{
				if (!guild.Requests.Contains(user.Data.user_pk))
					guild.Requests.Add(user.Data.user_pk);
				return new C2G_GUILD_REQUEST_ACK { GuildInfo = guild.Info };
			}
			guild.Members.Add(user.Data.user_pk);
			guild.Info.member_count = guild.Members.Count;
			user.GuildPk = guild.Info.guild_pk;
			C2G_GUILD_REQUEST_ACK ack = new C2G_GUILD_REQUEST_ACK { GuildInfo = guild.Info, Join = true };
			ack.MemberList.AddRange(Members(guild));
			return ack;
		}

		private object GuildWithdrawal(Session session, C2G_GUILD_WITHDRAWAL_REQ req)
		{
			User user = session.User;
			if (user == null || user.GuildPk == 0 || user.GuildPk != req.GuildPK)
				return new C2G_GUILD_WITHDRAWAL_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			GuildOut(session, new C2G_GUILD_OUT_REQ { UserPK = user.Data.user_pk });
			return new C2G_GUILD_WITHDRAWAL_ACK();
		}

		private object GuildJoinType(Session session, C2G_GUILD_JOIN_TYPE_REQ req)
		{
			Guild guild;
			if (session.User == null || !m_Guilds.TryGetValue(session.User.GuildPk, out guild) || guild.Info.guild_pk != req.GuildPK)
				return new C2G_GUILD_JOIN_TYPE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (guild.MasterPk != session.User.Data.user_pk)
				return new C2G_GUILD_JOIN_TYPE_ACK { Result = (int)ERR_CODE.GUILD_LEVEL_FAIL, JoinType = guild.Info.join_type };
			guild.Info.join_type = req.JoinType;
			return new C2G_GUILD_JOIN_TYPE_ACK { JoinType = req.JoinType };
		}

		private object GuildRequestList(Session session, C2G_GUILD_REQUEST_LIST_REQ req)
		{
			C2G_GUILD_REQUEST_LIST_ACK ack = new C2G_GUILD_REQUEST_LIST_ACK();
			Guild guild;
			if (m_Guilds.TryGetValue(req.GuildPK, out guild))
			{
				foreach (long pk in guild.Requests)
					ack.UserList.Add(new SGuildRequestUser { user_pk = pk, nickname = m_Users[pk].Data.nickname, level = m_Users[pk].Data.level });
			}
			return ack;
		}

		private object GuildRequestCancel(Session session, C2G_GUILD_REQUEST_CANCEL_REQ req)
		{
			Guild guild;
			if (session.User == null || !m_Guilds.TryGetValue(req.GuildPK, out guild) || !guild.Requests.Remove(session.User.Data.user_pk))
				return new C2G_GUILD_REQUEST_CANCEL_ACK { Result = (int)ERR_CODE.NO_DATA };
			return new C2G_GUILD_REQUEST_CANCEL_ACK { guild_pk = req.GuildPK };
		}

		/// <summary>A member leaves (or the master puts one out); a guild left empty is gone.</summary>
		private object GuildOut(Session session, C2G_GUILD_OUT_REQ req)
		{
			User user = session.User;
			Guild guild;
			User leaving;
			if (user == null || !m_Guilds.TryGetValue(user.GuildPk, out guild) || !m_Users.TryGetValue(req.UserPK, out leaving) || leaving.GuildPk != guild.Info.guild_pk)
				return new C2G_GUILD_OUT_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (leaving != user && guild.MasterPk != user.Data.user_pk)
				return new C2G_GUILD_OUT_ACK { Result = (int)ERR_CODE.GUILD_LEVEL_FAIL };
			guild.Members.Remove(req.UserPK);
			leaving.GuildPk = 0;
			guild.Info.member_count = guild.Members.Count;
			if (guild.Members.Count == 0)
				m_Guilds.Remove(guild.Info.guild_pk);
			else if (guild.MasterPk == req.UserPK)
				guild.MasterPk = guild.Members[0];
			return new C2G_GUILD_OUT_ACK { user_pk = req.UserPK };
		}
	}
}
