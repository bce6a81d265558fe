// The stand-in game server's quests and achievements: a new user takes the first story quest of the
// tables (one no other quest leads to), the daily quests and the first achievement of each line; each
// counts the dungeons cleared since it was given (its condition's dungeon, or any for 0), and a change of
// count after a request is pushed with that request's answers (C2G_QUEST_UPDATE_ACK,
// C2G_UPDATE_ACHIEVEMEN_ACK). A met quest or achievement pays its table reward once; the quest's next
// quests of the table follow it.
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		/// <summary>A quest or achievement given to a user, and the dungeon clears counted when it was given.</summary>
		private sealed class Goal
		{
			public SQuest Quest;
			public SAchievement Achievement;
			public int Base;
		}

		private sealed class Goals
		{
			public List<Goal> Quests = new List<Goal>();
			public List<Goal> Achievements = new List<Goal>();
		}

		private readonly Dictionary<User, Goals> m_Goals = new Dictionary<User, Goals>();

		private void OnQuests()
		{
			ReadTable("DungeonQuestData", (p, br) => p.LoadDungeonQuestData(br));
			ReadTable("TownQuestData", (p, br) => p.LoadTownQuestData(br));
			ReadTable("DailyQuestData", (p, br) => p.LoadDailyQuestData(br));
			ReadTable("SpecialQuest", (p, br) => p.LoadSpecialQuest(br));
			ReadTable("SpecialQuestGroup", (p, br) => p.LoadSpecialQuestGroup(br));
			ReadTable("QuestCompleteData", (p, br) => p.LoadQuestCompleteData(br));
			ReadTable("AchievementData", (p, br) => p.AchievementDataLoad(br));
			// The achievement reader fills the achievement manager's table, not the parser.
			foreach (AchievementData row in CSingleton<AchievementMgr>.GetInst.MemAchievementData.Values)
				m_Achievements[row.MemCode] = row;
			On<C2G_QUEST_COMPLETE_REQ>(PACKET.C2G_QUEST_COMPLETE_REQ, QuestComplete);
			On<C2G_ACHIEVEMENT_REWARD_REQ>(PACKET.C2G_ACHIEVEMENT_REWARD_REQ, AchievementReward);
		}

		private readonly Dictionary<uint, AchievementData> m_Achievements = new Dictionary<uint, AchievementData>();

		/// <summary>The user's quests and achievements; a new user's first ones are given here.</summary>
		private Goals UserGoals(User user)
		{
			Goals goals;
			if (m_Goals.TryGetValue(user, out goals))
				return goals;
			m_Goals[user] = goals = new Goals();
			HashSet<uint> led = new HashSet<uint>();
			foreach (QuestData q in StoryQuests())
				led.UnionWith(q.m_NextQuestID);
			foreach (QuestData q in StoryQuests())
			{
				if (!led.Contains(q.m_ID))
					GiveQuest(user, goals, q.m_ID);
			}
			foreach (uint id in Tables.MemDailyQuestData.Keys)
				GiveQuest(user, goals, id);
			HashSet<uint> next = new HashSet<uint>();
			foreach (AchievementData a in m_Achievements.Values)
				next.Add(a.MemNextCode);
			foreach (AchievementData a in m_Achievements.Values)
			{
				if (!next.Contains(a.MemCode))
					GiveAchievement(user, goals, a.MemCode);
			}
			return goals;
		}

		private IEnumerable<QuestData> StoryQuests()
		{
			foreach (QuestData q in Tables.MemDungeonQuestData.Values)
				yield return q;
			foreach (QuestData q in Tables.MemTownQuestData.Values)
				yield return q;
		}

		private SQuest GiveQuest(User user, Goals goals, uint id)
		{
			QuestCompleteData complete;
			if (id == 0 || !Tables.MemQuestCompleteData.TryGetValue(CompleteID(id), out complete))
				return null;
			SQuest quest = new SQuest { quest_id = id };
			goals.Quests.Add(new Goal { Quest = quest, Base = Clears(user, complete.m_ConditionID) });
			user.Quests.Add(quest);
			return quest;
		}

		private SAchievement GiveAchievement(User user, Goals goals, uint code)
		{
			AchievementData row;
			if (!m_Achievements.TryGetValue(code, out row))
				return null;
			SAchievement achievement = new SAchievement { achievement_pk = ++m_NextPk, achievement_code = (int)code };
			goals.Achievements.Add(new Goal { Achievement = achievement, Base = Clears(user, row.MemDungeonID) });
			return achievement;
		}

		/// <summary>The quest's QuestCompleteData row id (0 for an id of no quest table).</summary>
		private uint CompleteID(uint id)
		{
			if (Tables.QuestDataExist(id))
				return Tables.GetQuestData(id).m_CompleteID;
			if (Tables.MemDailyQuestData.ContainsKey(id))
				return Tables.MemDailyQuestData[id].m_CompleteID;
			if (Tables.MemSpecialQuestData.ContainsKey(id))
				return Tables.MemSpecialQuestData[id].m_CompleteID;
			return 0;
		}

		/// <summary>The user's clears of that dungeon, or of all dungeons for 0.</summary>
		private static int Clears(User user, uint dungeon)
		{
			int count = 0;
			foreach (SClearDungoenData clear in user.Dungeons.Values)
			{
				if (dungeon == 0 || clear.mapid == dungeon)
					count += clear.clearcount;
			}
			return count;
		}

		/// <summary>The user's achievements for the user data (reward taken ones too, as the client keeps them).</summary>
		private List<SAchievement> Achievements(User user)
		{
			return UserGoals(user).Achievements.ConvertAll(g => g.Achievement);
		}

		/// <summary>After each request: the progress its changes made, pushed with its answers.</summary>
		private void AddGoalUpdates(Session session, List<KeyValuePair<PACKET, object>> answers)
		{
			Goals goals;
			if (session.User == null || answers == null || !m_Goals.TryGetValue(session.User, out goals))
				return;
			C2G_QUEST_UPDATE_ACK quests = new C2G_QUEST_UPDATE_ACK();
			foreach (Goal goal in goals.Quests)
			{
				QuestCompleteData complete = Tables.MemQuestCompleteData[CompleteID(goal.Quest.quest_id)];
				int count = System.Math.Min(Clears(session.User, complete.m_ConditionID) - goal.Base, complete.m_NumberCondition);
				if (goal.Quest.progress_state != (int)eQuestState.InProgress || count == goal.Quest.progress_count)
					continue;
				goal.Quest.progress_count = count;
				if (count >= complete.m_NumberCondition)
					goal.Quest.progress_state = (int)eQuestState.SatisfyCondition;
				quests.UpdateQuestDataList.Add(goal.Quest);
			}
			if (quests.UpdateQuestDataList.Count > 0)
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_QUEST_UPDATE_ACK, quests));
			foreach (Goal goal in goals.Achievements)
			{
				AchievementData row = m_Achievements[(uint)goal.Achievement.achievement_code];
				uint count = (uint)System.Math.Min(Clears(session.User, row.MemDungeonID) - goal.Base, (int)row.MemMaxValue);
				if (goal.Achievement.achievement_state == (int)Common.eAchievementResultState.Complete || count == goal.Achievement.now_count)
					continue;
				goal.Achievement.now_count = count;
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_UPDATE_ACHIEVEMEN_ACK, new C2G_UPDATE_ACHIEVEMEN_ACK { Achievement_PK = goal.Achievement.achievement_pk, Now_Count = (int)count }));
			}
		}

		/// <summary>
		/// A met quest pays its QuestCompleteData rewards and leaves; its next quests (and a story quest's
		/// special quests) are given. An unmet or unknown quest is refused.
		/// </summary>
		private object QuestComplete(Session session, C2G_QUEST_COMPLETE_REQ req)
		{
			User user = session.User;
			Goals goals = user == null ? null : UserGoals(user);
			Goal goal = goals == null ? null : goals.Quests.Find(g => g.Quest.quest_id == req.QuestID);
			if (goal == null || goal.Quest.progress_state != (int)eQuestState.SatisfyCondition)
				return new C2G_QUEST_COMPLETE_ACK { Result = (int)ERR_CODE.NO_DATA, CompleteQuestData = new SQuest { quest_id = req.QuestID } };
			goals.Quests.Remove(goal);
			user.Quests.Remove(goal.Quest);
			goal.Quest.progress_state = (int)eQuestState.RewardComplete;
			C2G_QUEST_COMPLETE_ACK ack = new C2G_QUEST_COMPLETE_ACK { CompleteQuestData = goal.Quest };
			foreach (QuestReward reward in Tables.MemQuestCompleteData[CompleteID(req.QuestID)].m_Reward)
				PayQuest(user, reward, ack);
			List<uint> next = new List<uint>();
			if (Tables.QuestDataExist(req.QuestID))
				next.AddRange(Tables.GetQuestData(req.QuestID).m_NextQuestID);
			else if (Tables.MemSpecialQuestData.ContainsKey(req.QuestID))
				next.AddRange(Tables.MemSpecialQuestData[req.QuestID].m_NextQuestID);
			if (Tables.MemSpecialQuestGroup.ContainsKey(req.QuestID))
				next.AddRange(Tables.MemSpecialQuestGroup[req.QuestID].S_QuestID);
			foreach (uint id in next)
			{
				SQuest quest = goals.Quests.Exists(g => g.Quest.quest_id == id) ? null : GiveQuest(user, goals, id);
				if (quest != null)
					ack.NextQuestDataList.Add(quest);
			}
			ack.ChangeGold = user.Data.gold;
			ack.ChangeCash = user.Data.cash;
			ack.ChangeHonor = user.Data.honor;
			ack.UserLevel = user.Data.level;
			ack.UserExp = user.Data.exp;
			ack.GlobalSkillPoint = user.Data.globalskillpoint;
			return ack;
		}

		private void PayQuest(User user, QuestReward reward, C2G_QUEST_COMPLETE_ACK ack)
		{
			switch ((eQuestRewardType)reward.m_Type)
			{
				case eQuestRewardType.Gold: Credit(user, 2, reward.m_Valume); break;
				case eQuestRewardType.Honor: Credit(user, 3, reward.m_Valume); break;
				case eQuestRewardType.Carat: Credit(user, 4, reward.m_Valume); break;
				case eQuestRewardType.Key: Credit(user, 1, reward.m_Valume); break;
				case eQuestRewardType.Exp: user.Data.exp += reward.m_Valume; break;
				case eQuestRewardType.MailReward: AddMail(user, (int)reward.m_RewardID, "Quest"); break;
				case eQuestRewardType.Item1:
				case eQuestRewardType.Item2: QuestItem(user, reward, ack); break;
			}
		}

		/// <summary>
		/// A met achievement pays its money reward (the answer's Code: the new total, or the keys given) and
		/// the next of its line is given; a met daily one stays listed as taken. Unmet, taken or unknown ones
		/// are refused.
		/// </summary>
		private object AchievementReward(Session session, C2G_ACHIEVEMENT_REWARD_REQ req)
		{
			User user = session.User;
			Goals goals = user == null ? null : UserGoals(user);
			Goal goal = goals == null ? null : goals.Achievements.Find(g => g.Achievement.achievement_pk == req.Achievement_PK);
			AchievementData row = goal == null ? null : m_Achievements[(uint)goal.Achievement.achievement_code];
			int[] kinds = { 2, 4, 3, 1 };
			if (row == null || goal.Achievement.achievement_state == (int)Common.eAchievementResultState.Complete
				|| goal.Achievement.now_count < row.MemMaxValue || (int)row.MemResultType >= kinds.Length)
				return new C2G_ACHIEVEMENT_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA, Achievement_PK = req.Achievement_PK };
			goal.Achievement.achievement_state = (int)Common.eAchievementResultState.Complete;
			int total = Credit(user, kinds[(int)row.MemResultType], (int)row.MemResultValue);
			C2G_ACHIEVEMENT_REWARD_ACK ack = new C2G_ACHIEVEMENT_REWARD_ACK
			{
				Type = (int)row.MemResultType,
				Code = row.MemResultType == Common.eAchievementResultType.Key ? (int)row.MemResultValue : total,
				Achievement_PK = req.Achievement_PK,
				NextAchievement = row.MemNextCode == 0 ? new SAchievement() : GiveAchievement(user, goals, row.MemNextCode),
			};
			return ack;
		}
	}
}
