/*
 * Tracks the buffs and debuffs of every battle character and rebuilds their combat stats from
 * them. Skills and passives add entries to a character's MemBuffList through AddBuff. Turn hooks
 * apply damage or healing ticks and count down MemTurn. Expired or cleansed entries move to
 * MemEndBuffList. Each Update call first removes a team aura whose caster is gone or dead, then
 * rebuilds each living character's MemBuffSt from nothing: reset, equipment stats, formation
 * bonuses, every active buff, the guild-battle buff and the team auras. Passive triggers (battle
 * start, healed, hit, damaged, counter, attack damage) each gather a character's innate passive,
 * its engraved skill-book codes and, when the content-open check passes, the opponent soldier's
 * item passive codes in arena, warfare and guild battles, and route the matching ones into AddBuff
 * or AddAura. Shared state lives in the lazily created Get instance, whose guild buff and two
 * per-team aura lists need Init before use.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

using Common;

public class CBuffManager
{
	/// <summary>
	/// Backing field for Get. It is created on first access and then reused, so MemGuildBattle and
	/// MemAura keep their contents from one battle to the next until Init replaces them.
	/// </summary>
	private static CBuffManager MyInstance;

	/// <summary>
	/// The single guild-battle buff shared by allied mercenaries. It is not added to any
	/// MemBuffList here. UpdateStat and StartTurnBuff_GuildBattle read it directly, and UpdateTurn,
	/// CleanDeBuff and CleanBuff compare its MemID to decide which entries keep their status flags.
	/// </summary>
	public BuffBase MemGuildBattle = new BuffBase();
	/// <summary>
	/// Team-wide aura buffs, one list per team, indexed by the integer value of eTeamType. Both
	/// slots stay null until Init fills them, so AddAura, CheackAuraCaster and UpdateStat need Init
	/// to have run first or they dereference null.
	/// </summary>
	public List<BuffBase>[] MemAura = new List<BuffBase>[2];
	/// <summary>
	/// One BuffStat per team slot, allocated by Init alongside the aura lists.
	/// </summary>
	public BuffStat[] MemAuraSt = new BuffStat[2];

	public CBuffManager() { }

	public static CBuffManager Get
	{
		get
		{
			// Lazy creation does not call Init, so a caller that uses auras or UpdateStat still
			// has to call Init on the returned instance.
			if (MyInstance == null)
				MyInstance = new CBuffManager();

			return MyInstance;
		}
	}

	/// <summary>
	/// Replaces the guild buff with a fresh entry and both aura lists with empty ones. Auras added
	/// in an earlier battle would otherwise stay in MemAura and keep being applied by UpdateStat,
	/// so Init belongs before each battle's first AddAura.
	/// </summary>
	public void Init()
	{
		MemGuildBattle = new BuffBase();
		// With MemID 0, the guild-buff comparisons in UpdateTurn, CleanDeBuff and CleanBuff only
		// pass over entries whose own id is also 0, until SetGuildBattleBuff sets a real id.
		MemGuildBattle.MemID = 0;
		MemAura[0] = new List<BuffBase>();
		MemAura[1] = new List<BuffBase>();
		MemAura[0].Clear();
		MemAura[1].Clear();
		MemAuraSt[0] = new BuffStat();
		MemAuraSt[1] = new BuffStat();
	}

	/// <summary>
	/// Applies up to three buff slots from one skill to character serID_, cast by casterPK_. A null
	/// pasivEfc_ selects the active-skill path, which reads a rank row for the caster's rank. Any
	/// non-null string selects the passive path: an empty string means no passive effect, and a
	/// non-empty one names the effect prefab. Each slot must survive a resistance roll and, for
	/// passives, an apply-count limit. The slot then either refreshes a matching buff in place,
	/// after which the whole call returns, or appends a new BuffBase and runs its one-off effects.
	/// </summary>
	public void AddBuff(long serID_, uint SkillID_, long casterPK_, string pasivEfc_, bool countEfc_)
	{
		// Only mercenaries receive buffs. This lookup and the HP check run before casterPK_ is
		// validated, so serID_ must already be a key in MemCharData or the indexer throws.
		if (eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[serID_].MemBattleInfo.TypeBattleObj) return;

		if (CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemHp <= 0.0f) return;

		// The caster must still exist. Its data id picks the rank row below, and later code
		// (poison ticks, shields) looks the caster up again through MemCasterPK.
		if (false == CCharMngr.Get.MemCharData.ContainsKey(casterPK_)) return;

		// Parallel slot arrays: the code, value and percent at index i describe one buff. A slot
		// whose code is 0 is skipped in the loop. The passive path fills only index 0, so a
		// passive grants at most one buff per call.
		uint[] uiBuffCode = { 0, 0, 0 };
		int[] iBuffValue = { 0, 0, 0 };
		int[] iBuffPercent = { 0, 0, 0 };
		int[] iInvokePercent = { 0, 0, 0 };
		int iActionNumber = 0;

		// The caster's mercenary record is needed because its MemRank chooses which rank row of
		// the active skill supplies the duration and buff values. A caster without a record logs
		// its data id and the call ends with nothing applied.
		MercenaryBase pMercenaryData = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[casterPK_].MemChrStatus.MemDataID);
		if(null == pMercenaryData)
		{
			Debug.Log("AddBuff Not Mercenary = " + CCharMngr.Get.MemCharData[casterPK_].MemChrStatus.MemDataID);
			return;
		}
		// iRank ends up holding the buff duration in turns, taken from TotalBuffTime or BuffTime,
		// and is stored into MemTurn of the new or refreshed entry.
		int iRank = 0;
		if (null == pasivEfc_)
		{
			// Active path: the duration and all three slots come from the rank row. iInvokePercent
			// and iActionNumber stay 0, so active-skill entries store BuffPercent 0 and
			// ActivationNumber 0.
			CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(SkillID_);
			CAcRank acRankData = COtherXMLParser.GetInst.GetAcRankData(actSkillData.SkillIndex, (uint)pMercenaryData.MemRank);

			iRank = (int)acRankData.TotalBuffTime;
			uiBuffCode[0] = acRankData.BuffBase1;
			iBuffValue[0] = (int)acRankData.BuffValue1;
			iBuffPercent[0] = (int)acRankData.BuffPercent1;
			uiBuffCode[1] = acRankData.BuffBase2;
			iBuffValue[1] = (int)acRankData.BuffValue2;
			iBuffPercent[1] = (int)acRankData.BuffPercent2;
			uiBuffCode[2] = acRankData.BuffBase3;
			iBuffValue[2] = (int)acRankData.BuffValue3;
			iBuffPercent[2] = (int)acRankData.BuffPercent3;
		}
		else
		{
			// Passive path: only slot 0 is filled. BuffPercent is fixed at 10000, so the
			// resistance roll below starts from 100 before any resists are subtracted.
			// InvokePercent and ActivationNumber are stored on the entry for later rolls such as
			// AttackBuff.
			CPasSkillData pasSkillData = COtherXMLParser.GetInst.GetPasSkillData(SkillID_);
			uiBuffCode[0] = (uint)pasSkillData.BuffCode;
			iBuffValue[0] = pasSkillData.BuffValue;
			iInvokePercent[0] = pasSkillData.InvokePercent;
			iActionNumber = pasSkillData.ActivationNumber;
			iBuffPercent[0] = 10000;
			iRank = (int)pasSkillData.BuffTime;
		}
		for(int i = 0; i < 3; ++i)
		{
			// The codes are unsigned, so this comparison skips only code 0.
			if (0 >= uiBuffCode[i]) continue;

			uint usBuffIdx = uiBuffCode[i];
			CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(usBuffIdx);
			// The buff percent is kept in hundredths of a percent and converted to the 0–100 scale
			// of Random_Number. Example: 8000 becomes 80.0 and 10000 becomes 100.0.
			float fInvokePercent = iBuffPercent[i] / 100.0f;

			// The value subtracted here is MemResistance from the mercenary record of serID_, the
			// receiving character, not from the caster's record.
			MercenaryBase pAttacker = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemDataID);
			float fResistance = fInvokePercent - pAttacker.MemResistance;
		
			// For the buff ids listed in the switch, a slot is kept only when (invoke −
			// MemResistance − specific resist) is greater than the roll. Example: 80 − 10 − 20 =
			// 50, so any roll from 50.0 up skips the slot and about half the casts land. Ids not
			// listed in the switch skip the roll entirely and always go on.
			float Random_Number = UnityEngine.Random.Range(0.0f, 100.0f);
			// Each listed id is paired with the resist field written in its case, for example
			// BUFF_FEAR with ResiSilence and BUFF_SILENCE with ResiBlind. Changing a pairing
			// changes which item or buff resist stat protects against that buff.
			switch (usBuffIdx)
			{
				case(uint)eBuffList.BUFF_BLEED:
					if(fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiBleed <= Random_Number)
						continue;
					break;
				case (uint)eBuffList.BUFF_POISON:
					if (fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiPoison <= Random_Number)
						continue;
					break;
				case (uint)eBuffList.BUFF_STUN:
					if (fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiStun <= Random_Number)
						continue;
					break;
				case (uint)eBuffList.BUFF_BIND:
					if (fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiBind <= Random_Number)
						continue;
					break;
				case (uint)eBuffList.BUFF_FEAR:
					if (fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiSilence <= Random_Number)
						continue;
					break;
				case (uint)eBuffList.BUFF_TERROR:
					if (fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiFear <= Random_Number)
						continue;
					break;
				case (uint)eBuffList.BUFF_BURN:
					if (fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiBurn <= Random_Number)
						continue;
					break;
				case (uint)eBuffList.BUFF_IRREGULARITY:
					if (fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiFrostbite <= Random_Number)
						continue;
					break;
				case (uint)eBuffList.BUFF_SILENCE:
					if (fResistance - CCharMngr.Get.MemCharData[serID_].MemBuffSt.ResiBlind <= Random_Number)
						continue;
					break;
				default: break;
			}

			// 패시브 발동회수 체크
			if(null != pasivEfc_)
			{
				// Apply-count limit for passives with ApplyCnt above 0. It counts entries with
				// this buff id in both the ended list and the active list. Example: ApplyCnt 2
				// with one expired entry and one active entry gives 2, so the slot is skipped. An
				// ApplyCnt of 0 or less means no limit. The count covers every application for as
				// long as MemEndBuffList keeps its expired entries.
				CPasSkillData pasSkillData = COtherXMLParser.GetInst.GetPasSkillData(SkillID_);
				if (0 < pasSkillData.ApplyCnt)
				{
					int iApplyCnt = 0;

					// 소멸된 버프 체크
					foreach (BuffBase pBuff in CCharMngr.Get.MemCharData[serID_].MemEndBuffList)
					{
						if (usBuffIdx == pBuff.MemID)
							iApplyCnt++;
					}

					// 버프 리스트 체크
					foreach (BuffBase pBuff in CCharMngr.Get.MemCharData[serID_].MemBuffList)
					{
						if (usBuffIdx == pBuff.MemID)
							iApplyCnt++;

					}

					if (iApplyCnt >= pasSkillData.ApplyCnt)
						continue;
				}
			}


            
            CBuffBase pCallBaseData = COtherXMLParser.GetInst.GetBuffBaseData(usBuffIdx);

            // The hit tint is applied before the duplicate check, so every slot that got past the
            // rolls tints the receiver, whether it then refreshes an entry or adds a new one.
            SetCharacterColor(serID_, pCallBaseData.HitColor);

			// bResult marks that an existing entry was refreshed. ReiterationCheck 1 refreshes
			// only an entry with the same skill and the same buff id. ReiterationCheck 2 refreshes
			// any entry with the same buff id. Any other value never matches, so a new entry is
			// appended and the same buff can stack.
			bool bResult = false;
			// The loop does not break, so every matching entry is refreshed and each one gets its
			// own one-off effect, name popup and start effect. Writing fields of the entries is
			// allowed here because the list itself does not change.
			foreach (BuffBase pBuff in CCharMngr.Get.MemCharData[serID_].MemBuffList)
			{
                if (pCallBaseData.ReiterationCheck == 1 && SkillID_ == pBuff.MemSkill_ID && usBuffIdx == pBuff.MemID)
                {
					// 동일한 버프이면
					bResult = true;

					// The buff type passed to CreateBuffName is 2 when a non-empty passive effect
					// string is present, and 0 otherwise.
					int pBuffType = 0;

					pBuff.MemID = usBuffIdx;
					// A refresh resets the remaining turns to the new duration instead of adding
					// to them. Example: an entry with 1 turn left, refreshed by a 3-turn cast, now
					// has 3.
					pBuff.MemTurn = iRank;
					pBuff.MemSkill_ID = SkillID_;
					pBuff.MemCasterPK = casterPK_;
					if(null == pasivEfc_)
					{
						pBuff.bActSkll = true;
					}
					else
					{
						pBuff.bActSkll = false;
						if (pasivEfc_.Length > 0)//패시브 이펙트가 있으면
			            {
				            pBuffType = 2;
				            // The passive prefab is spawned through SetStartPasivEffect only when
				            // CreateUIEffect returns null. With countEfc_ false it plays on the
				            // receiver, with the caster as its target. With countEfc_ true it
				            // plays on the caster, with no target.
				            if (null == CBattleUIManager.GetInstance.CreateUIEffect(CCharMngr.Get.MemCharData[serID_], pasivEfc_))
				            {
					            if (!countEfc_)
					            {
						            SetStartPasivEffect(CCharMngr.Get.MemCharData[serID_], CCharMngr.Get.MemCharData[casterPK_], pasivEfc_);
					            }
					            else
					            {
						            SetStartPasivEffect(CCharMngr.Get.MemCharData[casterPK_],null, pasivEfc_);
					            }
				            }
			            }
					}

					pBuff.BuffValue = iBuffValue[i];
					pBuff.BuffPercent = iInvokePercent[i];
					pBuff.ActivationNumber = iActionNumber;
					// OneOffBuff runs again on a refresh, so a refreshed shield is recomputed from
					// the caster's current attack and MaxShield resets with it.
					OneOffBuff(serID_, pBuff);

					// BuffRealName is indexed by the current string type from CStringManager, so
					// it must have an entry for every string type in use.
					CBattleUIManager.GetInstance.CreateBuffName(CCharMngr.Get.MemCharData[serID_], pCallBaseData.BuffRealName[(int)CStringManager.MemStringType], pBuffType);

					SetStartBuffEffect(CCharMngr.Get.MemCharData[serID_], usBuffIdx);
				}
                else if(pCallBaseData.ReiterationCheck == 2 && usBuffIdx == pBuff.MemID)
                {
                    // 동일한 버프이면
                    bResult = true;

                    int pBuffType = 0;

                    // Same refresh as the branch above, but for ReiterationCheck 2. The matched
                    // entry may come from another skill or caster, and it is rebound to SkillID_
                    // and casterPK_, so later poison ticks and shield values follow the new
                    // caster.
                    pBuff.MemID = usBuffIdx;
                    pBuff.MemTurn = iRank;
                    pBuff.MemSkill_ID = SkillID_;
                    pBuff.MemCasterPK = casterPK_;
                    if (null == pasivEfc_)
                    {
                        pBuff.bActSkll = true;
                    }
                    else
                    {
                        pBuff.bActSkll = false;
                        if (pasivEfc_.Length > 0)//패시브 이펙트가 있으면
                        {
                            pBuffType = 2;
                            if (null == CBattleUIManager.GetInstance.CreateUIEffect(CCharMngr.Get.MemCharData[serID_], pasivEfc_))
                            {
                                if (!countEfc_)
                                {
                                    SetStartPasivEffect(CCharMngr.Get.MemCharData[serID_], CCharMngr.Get.MemCharData[casterPK_], pasivEfc_);
                                }
                                else
                                {
                                    SetStartPasivEffect(CCharMngr.Get.MemCharData[casterPK_], null, pasivEfc_);
                                }
                            }
                        }
                    }

                    pBuff.BuffValue = iBuffValue[i];
                    pBuff.BuffPercent = iInvokePercent[i];
                    pBuff.ActivationNumber = iActionNumber;
                    OneOffBuff(serID_, pBuff);

                    CBattleUIManager.GetInstance.CreateBuffName(CCharMngr.Get.MemCharData[serID_], pCallBaseData.BuffRealName[(int)CStringManager.MemStringType], pBuffType);

                    SetStartBuffEffect(CCharMngr.Get.MemCharData[serID_], usBuffIdx);
                }
            }
            // Returning ends the whole call, not just this slot, so the slots after one that
            // refreshed an entry are not processed in this call.
            if (bResult)
				return;

			// 같은 버프가 없으면
			BuffBase buff = new BuffBase();

			// New-entry path: the fields are the same ones a refresh writes, followed by the
			// append, the one-off effects, the name popup, the start effect and any immediate HP
			// changes.
			int iBuffType = 0;
			buff.MemID = usBuffIdx;
			buff.MemTurn = iRank;
			buff.MemSkill_ID = SkillID_;
			buff.MemCasterPK = casterPK_;
			if(null == pasivEfc_)
			{
				buff.bActSkll = true;
			}
			else
			{
				buff.bActSkll = false;
				if (pasivEfc_.Length > 0)//패시브 이펙트가 있으면
                {
                    iBuffType = 2;
                    if (null == CBattleUIManager.GetInstance.CreateUIEffect(CCharMngr.Get.MemCharData[serID_], pasivEfc_))
                    {
                        if (!countEfc_)
                        {
                            SetStartPasivEffect(CCharMngr.Get.MemCharData[serID_], CCharMngr.Get.MemCharData[casterPK_], pasivEfc_);
                        }
                        else
                        {
                            SetStartPasivEffect(CCharMngr.Get.MemCharData[casterPK_],null, pasivEfc_);
                        }
                    }
                }
			}

			buff.BuffValue = iBuffValue[i];
			buff.BuffPercent = iInvokePercent[i];
			buff.ActivationNumber = iActionNumber;
			// The entry is appended before OneOffBuff and the immediate blocks below run, so by
			// then it is already part of MemBuffList.
			CCharMngr.Get.MemCharData[serID_].MemBuffList.Add(buff);
			OneOffBuff(serID_, buff);

            CBattleUIManager.GetInstance.CreateBuffName(CCharMngr.Get.MemCharData[serID_], pCallBaseData.BuffRealName[(int)CStringManager.MemStringType], iBuffType);
			
			SetStartBuffEffect(CCharMngr.Get.MemCharData[serID_], usBuffIdx);

			// BUFF_BELEVALHEAL heals at once by BuffValue/10000 of max HP, capped at max HP.
			// Example: MaxHp 4000 and BuffValue 2500 add 1000. MemOldHp and ReserveDead are synced
			// as in the other heals. The popup shows BuffValue itself, not the amount healed.
			if((int)eBuffList.BUFF_BELEVALHEAL == usBuffIdx)//베렝엘 버프면 바로 적용.
			{
				BattleChrStatus chrSt = CCharMngr.Get.MemCharData[serID_].MemChrStatus;
				chrSt.MemHp += (ObscuredFloat)((buff.BuffValue / 10000.0f) * CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemMaxHp);
				if(CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemMaxHp < CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemHp)
					CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemHp = CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemMaxHp;

				CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemOldHp = CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemHp;
				CCharMngr.Get.MemCharData[serID_].MemBattleInfo.ReserveDead = false;
				CBattleUIManager.GetInstance.CreateDamage(CCharMngr.Get.MemCharData[serID_].MemDummylst["Dummy_ID"].transform, buff.BuffValue.ToString(), (int)eShowDamageType.Damage_BlueNum);
			}
			else if((int)eBuffList.BUFF_MAXHP_RATE == usBuffIdx)//최대 체력 버프면 바로 적용.
			{
				// BUFF_MAXHP_RATE raises max HP by the rate and then fills HP to the new maximum.
				// Example: MaxHp 5000 with BuffValue 1000 becomes 5500, and HP becomes 5500.
				// Repeated applications compound, because each one reads the already raised
				// maximum.
				BattleChrStatus chrSt = CCharMngr.Get.MemCharData[serID_].MemChrStatus;
				chrSt.MemMaxHp += (ObscuredFloat)((buff.BuffValue / 10000.0f) * CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemMaxHp);

				CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemHp = CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemMaxHp;
			}
			else if((int)eBuffList.BUFF_BRIAR == usBuffIdx)//브리아 버프면 바로 적용.
			{
				// BUFF_BRIAR adds BuffValue as flat max HP and fills HP. The break leaves the slot
				// loop, so any later slots of this call are not applied.
				BattleChrStatus chrSt = CCharMngr.Get.MemCharData[serID_].MemChrStatus;
				chrSt.MemMaxHp += (ObscuredFloat)buff.BuffValue;

				CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemHp = CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemMaxHp;
				break;
			}
			else if((int)eBuffList.BUFF_MAXHPUP == usBuffIdx)//포리어 버프면 바로 적용.
			{
				// BUFF_MAXHPUP uses the same rate formula as BUFF_MAXHP_RATE and also leaves the
				// slot loop early.
				BattleChrStatus chrSt = CCharMngr.Get.MemCharData[serID_].MemChrStatus;
				chrSt.MemMaxHp += (ObscuredFloat)((buff.BuffValue / 10000.0f) * CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemMaxHp);
				CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemHp = CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemMaxHp;
				break;
			}
        }
	}

    /// <summary>
    /// Overwrites the shared guild buff with buffID_, a long turn count and BuffPercent 10000, then
    /// plays that buff's start effect on each allied character. It does not touch any MemBuffList.
    /// Its stats come from UpdateStat during guild battles, and its ticks come from
    /// StartTurnBuff_GuildBattle.
    /// </summary>
    public void SetGuildBattleBuff(uint buffID_)
    {
        MemGuildBattle.MemID = buffID_;
        MemGuildBattle.MemTurn = 999999;
        MemGuildBattle.MemSkill_ID = 0;
        MemGuildBattle.MemCasterPK = 0;
        MemGuildBattle.BuffValue = 0;
        MemGuildBattle.BuffPercent = 10000;
        MemGuildBattle.ActivationNumber = 0;

        // Null character entries are skipped. Non-mercenary allies also get the start effect,
        // because only AllyType is checked.
        foreach (var serId in CCharMngr.Get.MemCharData)
        {
            if (null != serId.Value && eTeamType.Ally == serId.Value.MemBattleInfo.AllyType)
            {
                SetStartBuffEffect(serId.Value, buffID_);
            }
        }
    }

    /// <summary>
    /// Parses a six-digit hex string into RGB and gives the character's CBattleChr a hit tint that
    /// lasts 2 seconds. "FFFFFF" means no tint and is skipped. Each pair is parsed with
    /// NumberStyles.HexNumber, so a shorter string or a non-hex character makes Substring or
    /// int.Parse throw.
    /// </summary>
    public void SetCharacterColor(long serID_, string hexColor_)
    {
        if ("FFFFFF" != hexColor_)
        {
            int nRed = int.Parse(hexColor_.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            int nGreen = int.Parse(hexColor_.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            int nBlue = int.Parse(hexColor_.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

            CBattleChr pChr = CCharMngr.Get.MemCharData[serID_].GetComponent<CBattleChr>();
            // 0.003921569 is 1/255, which maps each 0–255 channel to Unity's 0–1 color range.
            // Example: "FF8000" gives about (1.0, 0.502, 0.0).
            pChr.MemHitColor = new Color((0.003921569F * nRed), (0.003921569F * nGreen), (0.003921569F * nBlue));
            pChr.MemHitClrTime = 2.0f;
        }
    }

	/// <summary>
	/// Holds the effects that happen once, when a buff is added or refreshed, rather than on every
	/// stat rebuild. BUFF_BELEVAL does nothing here because SetBuffStat applies it and then removes
	/// it.
	/// </summary>
	private void OneOffBuff(long serID_, BuffBase buff_)
	{
		switch (buff_.MemID)
		{
			case (uint)eBuffList.BUFF_BELEVAL:
				break;
			// Shield = caster's base Atk × caster's AtkPer × BuffValue/10000. Example: Atk 1000,
			// AtkPer 1.2 and BuffValue 5000 give 600. MaxShield copies the value, so the HP-bar
			// fill in SetBuffStat starts full. The new value overwrites any shield already present
			// instead of adding to it.
			case (uint)eBuffList.BUFF_SMALL_SHIELD: // 보호막 발동
				CCharMngr.Get.MemCharData[serID_].MemBuffSt.Shield = CCharMngr.Get.MemCharData[buff_.MemCasterPK].MemChrStatus.MemAtk * CCharMngr.Get.MemCharData[buff_.MemCasterPK].MemBuffSt.AtkPer * (buff_.BuffValue / 10000.0f);
				CCharMngr.Get.MemCharData[serID_].MemBuffSt.MaxShield = CCharMngr.Get.MemCharData[serID_].MemBuffSt.Shield;
				break;
			case (uint)eBuffList.BUFF_MIDDLE_SHIELD:// 보호막 발동
				CCharMngr.Get.MemCharData[serID_].MemBuffSt.Shield = CCharMngr.Get.MemCharData[buff_.MemCasterPK].MemChrStatus.MemAtk * CCharMngr.Get.MemCharData[buff_.MemCasterPK].MemBuffSt.AtkPer * (buff_.BuffValue / 10000.0f);
				CCharMngr.Get.MemCharData[serID_].MemBuffSt.MaxShield = CCharMngr.Get.MemCharData[serID_].MemBuffSt.Shield;
				break;
			// BUFF_FIXED_DAMAGE sums Damage over the caster's current MemAtkInfo targets and
			// shields a share of that total. Example: targets hit for 300 and 500 with BuffValue
			// 5000 give a 400 shield.
			case (uint)eBuffList.BUFF_FIXED_DAMAGE:// 보호막 발동
				float fDamage = 0.0f;

				foreach (TargetInfo target in CCharMngr.Get.MemCharData[buff_.MemCasterPK].MemAtkInfo.Target)
				{
					fDamage += target.Damage;
				}

				CCharMngr.Get.MemCharData[serID_].MemBuffSt.Shield = fDamage * (buff_.BuffValue / 10000.0f);
				CCharMngr.Get.MemCharData[serID_].MemBuffSt.MaxShield = CCharMngr.Get.MemCharData[serID_].MemBuffSt.Shield;
				break;
			// The revival counter rises by one per add or refresh. UpdateTurn lowers it when an
			// unused revival expires, and UpdateStat lowers it when a revival is used.
			case (uint)eBuffList.BUFF_REVIVAL: // 부활
				CCharMngr.Get.MemCharData[serID_].MemBuffSt.Revival++;
				break;
			// The immune shield is set straight to BuffValue, replacing any earlier value.
			case (uint)eBuffList.BUFF_IMMUNESHIELD: // 면역보호막
				CCharMngr.Get.MemCharData[serID_].MemBuffSt.ImmuneShield = buff_.BuffValue;
				break;
			default: break;
		}
		

	}

    /// <summary>
    /// Adds a team aura at most once per buff id per team. A second source with the same buff id is
    /// ignored, even when it comes from a different caster. Value and BuffPercent come from the
    /// passive skill record. MemTurn keeps its default because auras are never counted down:
    /// UpdateTurn walks only MemBuffList.
    /// </summary>
    public void AddAura(uint buffID_, uint skillCode_, long casterPK_, Common.eTeamType teamType_)
    {
		foreach (BuffBase pAura in MemAura[(int)teamType_]) {
			if (buffID_ == pAura.MemID)
				return;
		}

        CPasSkillData pasSkillData = COtherXMLParser.GetInst.GetPasSkillData(skillCode_);

        BuffBase pBuff = new BuffBase();
		pBuff.MemID = buffID_;
		pBuff.MemSkill_ID = skillCode_;
		pBuff.MemCasterPK = casterPK_;
		pBuff.BuffValue = pasSkillData.BuffValue;
		pBuff.BuffPercent = pasSkillData.InvokePercent;
		MemAura[(int)teamType_].Add(pBuff);
	}

    /// <summary>
    /// Removes an aura whose caster is missing from MemCharData or has HP at or below zero.
    /// Removing an item inside foreach would make the next step throw, so each team stops after one
    /// removal. If two casters on a team die together, the second aura is removed on a later
    /// Update.
    /// </summary>
    private void CheackAuraCaster()
    {
        for (int i = 0; i < 2; ++i)
        {
            foreach (BuffBase pAura in MemAura[i])
            {
                if (true == CCharMngr.Get.MemCharData.ContainsKey(pAura.MemCasterPK))
                {
                    if (0.0f >= CCharMngr.Get.MemCharData[pAura.MemCasterPK].MemChrStatus.MemHp)
                    {
                        MemAura[i].Remove(pAura);
                        break;
                    }
                }
                else
                {
                    MemAura[i].Remove(pAura);
                    break;
                }
            }
        }
    }

	/// <summary>
	/// Per-frame entry point. Pruning auras first means a just-removed aura is not added into this
	/// pass's stats.
	/// </summary>
	public void Update()
	{

		CheackAuraCaster();
		UpdateStat();
	}

	/// <summary>
	/// Applies turn-start damage and healing to the living mercenaries of allyType_. Each damage
	/// tick on a character delays its popup 0.2 s more than the tick before it. The method returns
	/// the largest total delay over all characters, so the caller can wait for the popups to
	/// finish. Example: bleed then poison on one character show at 0 and 0.2 s and give 0.4. Heal
	/// cases add no delay.
	/// </summary>
	public float StartTurnBuff(Common.eTeamType allyType_)
	{
		float fTurnPlusTime = 0.0f;

		foreach (var item in CCharMngr.Get.MemCharData)
		{
			if (null == item.Value)
				continue;

			if (allyType_ == item.Value.MemBattleInfo.AllyType && 0.0f < item.Value.MemChrStatus.MemHp && eTypeBattleObj.Mercenary  == item.Value.MemBattleInfo.TypeBattleObj)
			{
				float fPlusTime = 0.0f;
				foreach (BuffBase buff in item.Value.MemBuffList)
				{
					// This check sits inside the buff loop. A character without a "Dummy_ID" dummy
					// logs once and skips all its buffs this turn, and a character with no buffs
					// never reaches the check.
					if (false == item.Value.MemDummylst.ContainsKey("Dummy_ID"))
					{
						CLog.LogError("Not Dummy_ID = " + item.Value.MemChrStatus.MemDataID);
						break;
					}

					switch (buff.MemID)
					{
						
						// Each damage case also serves the listed AWAKEN variant, so both ids tick
						// the same way.
						case (uint)eBuffList.BUFF_AWAKENHP_DOWN:
						case (uint)eBuffList.BUFF_BLEED:
							{
								// Bleed takes a share of the victim's own max HP. Example: MaxHp
								// 8000 and BuffValue 500 deal 400. HP is not clamped at zero here.
								float fBleeding = item.Value.MemChrStatus.MemMaxHp * (buff.BuffValue / 10000.0f);
								item.Value.MemChrStatus.MemHp -= fBleeding;
								CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fBleeding).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, fPlusTime);
								fPlusTime += 0.2f;

								CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
								SetCharacterColor(item.Key, pBaseData.HitColor);
							}
							break;
						case (uint)eBuffList.BUFF_AWAKENATK_DOWN:
						case (uint)eBuffList.BUFF_POISON:
							{
								// Poison scales with the caster's base attack, looked up through
								// MemCasterPK. The caster must therefore still be a key in
								// MemCharData when the tick runs.
								float fPoisioning = CCharMngr.Get.MemCharData[buff.MemCasterPK].MemChrStatus.MemAtk * (buff.BuffValue / 10000.0f);
								item.Value.MemChrStatus.MemHp -= fPoisioning;
								CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fPoisioning).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, fPlusTime);
								fPlusTime += 0.2f;

								CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
								SetCharacterColor(item.Key, pBaseData.HitColor);
							}
							break;
						case (uint)eBuffList.BUFF_AWAKENDEF_DOWN:
						case (uint)eBuffList.BUFF_BURN:
							{
								// Burn scales with the victim's own defence, not the caster's
								// attack.
								float fBleeding = item.Value.MemChrStatus.MemDef * (buff.BuffValue / 10000.0f);
								item.Value.MemChrStatus.MemHp -= fBleeding;
								CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fBleeding).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, fPlusTime);
								fPlusTime += 0.2f;

								CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
								SetCharacterColor(item.Key, pBaseData.HitColor);
							}
							break;
						case (uint)eBuffList.BUFF_HP_REGEN:
							{
								// HP_REGEN heals a share of the character's own attack, capped at
								// max HP. MemOldHp and ReserveDead are updated the same way as in
								// every heal in this class.
								float fAmount = (buff.BuffValue / 10000.0f) * item.Value.MemChrStatus.MemAtk;
								item.Value.MemChrStatus.MemHp += fAmount;

								if (item.Value.MemChrStatus.MemMaxHp < item.Value.MemChrStatus.MemHp)
									item.Value.MemChrStatus.MemHp = item.Value.MemChrStatus.MemMaxHp;

								item.Value.MemChrStatus.MemOldHp = item.Value.MemChrStatus.MemHp;
								item.Value.MemBattleInfo.ReserveDead = false;
								CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fAmount).ToString(), (int)eShowDamageType.Damage_BlueNum);
							}
							break;
						case (uint)eBuffList.BUFF_HP_REGEN_FIXED: // 고정 수치 회복
							{
								// The fixed regen adds BuffValue directly and shows BuffValue,
								// even when the cap cut the actual gain.
								item.Value.MemChrStatus.MemHp += buff.BuffValue;

								if (item.Value.MemChrStatus.MemMaxHp < item.Value.MemChrStatus.MemHp)
									item.Value.MemChrStatus.MemHp = item.Value.MemChrStatus.MemMaxHp;

								item.Value.MemChrStatus.MemOldHp = item.Value.MemChrStatus.MemHp;
								item.Value.MemBattleInfo.ReserveDead = false;
								CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, buff.BuffValue.ToString(), (int)eShowDamageType.Damage_BlueNum);
							}
							break;
						case (uint)eBuffList.BUFF_MAX_HP_UP:
							{
								// BUFF_MAX_HP_UP heals by a share of max HP but does not raise max
								// HP, unlike BUFF_MAXHP_RATE in AddBuff.
								float fValue = (buff.BuffValue / 10000.0f) * item.Value.MemChrStatus.MemMaxHp;
								item.Value.MemChrStatus.MemHp += fValue;
								if(item.Value.MemChrStatus.MemMaxHp < item.Value.MemChrStatus.MemHp)
									item.Value.MemChrStatus.MemHp = item.Value.MemChrStatus.MemMaxHp;
								item.Value.MemChrStatus.MemOldHp = item.Value.MemChrStatus.MemHp;
								item.Value.MemBattleInfo.ReserveDead = false;
								CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fValue).ToString(), (int)eShowDamageType.Damage_BlueNum);
							}
							break;
						default: break;
					}
				}

				// The team-annihilation check runs only when at least one damage tick happened on
				// this character, because only those ticks raise fPlusTime.
				if (0.0f < fPlusTime)
				{
					item.Value.CheckMyTeamAnnihilation();
				}

				// The returned delay is a maximum, not a sum: characters tick in parallel, so the
				// longest chain sets the wait.
				if(fTurnPlusTime < fPlusTime)
				{
					fTurnPlusTime = fPlusTime;
				}
			}
		}

		return fTurnPlusTime;
	}

	/// <summary>
	/// Same tick logic as StartTurnBuff, but it runs only when allyType_ is Ally, and it applies
	/// only MemGuildBattle, once per living allied mercenary. The damage rates do not come from
	/// BuffValue. Each damage case parses a float from a CStringManager string and divides it by
	/// 10000, so a non-numeric string makes float.Parse throw.
	/// </summary>
	public float StartTurnBuff_GuildBattle(Common.eTeamType allyType_)
	{
		float fTurnPlusTime = 0.0f;

		foreach (var item in CCharMngr.Get.MemCharData)
		{
			if (null == item.Value)
				continue;

			if (    allyType_ == eTeamType.Ally
				&& allyType_ == item.Value.MemBattleInfo.AllyType
				&& 0.0f < item.Value.MemChrStatus.MemHp
				&& eTypeBattleObj.Mercenary == item.Value.MemBattleInfo.TypeBattleObj)
			{
				float fPlusTime = 0.0f;
				BuffBase buff = MemGuildBattle;
				if (false == item.Value.MemDummylst.ContainsKey("Dummy_ID"))
				{
					CLog.LogError("Not Dummy_ID = " + item.Value.MemChrStatus.MemDataID);
					// This break leaves the loop over characters. One character without "Dummy_ID"
					// stops the guild ticks for every character after it in enumeration order.
					break;
				}

				switch (buff.MemID)
				{
					case (uint)eBuffList.BUFF_AWAKENHP_DOWN:
					case (uint)eBuffList.BUFF_BLEED:
						{
							// Example: a parsed value of 300 with MaxHp 10000 deals 300 bleed
							// damage.
							float fBleeding = item.Value.MemChrStatus.MemMaxHp * (float.Parse(CStringManager.GetInst.GetString(2650)) / 10000.0f);
							item.Value.MemChrStatus.MemHp -= fBleeding;
							CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fBleeding).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, fPlusTime);
							fPlusTime += 0.2f;

							CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
							SetCharacterColor(item.Key, pBaseData.HitColor);
						}
						break;
					case (uint)eBuffList.BUFF_AWAKENATK_DOWN:
					case (uint)eBuffList.BUFF_POISON:
						{
							// Here poison scales with the victim's own attack, because the guild
							// buff has no caster to look up.
							float fPoisioning = item.Value.MemChrStatus.MemAtk * (float.Parse(CStringManager.GetInst.GetString(2651)) / 10000.0f);
							item.Value.MemChrStatus.MemHp -= fPoisioning;
							CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fPoisioning).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, fPlusTime);
							fPlusTime += 0.2f;

							CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
							SetCharacterColor(item.Key, pBaseData.HitColor);
						}
						break;
					case (uint)eBuffList.BUFF_AWAKENDEF_DOWN:
					case (uint)eBuffList.BUFF_BURN:
						{
							float fBleeding = item.Value.MemChrStatus.MemDef * (float.Parse(CStringManager.GetInst.GetString(2652)) / 10000.0f);
							item.Value.MemChrStatus.MemHp -= fBleeding;
							CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fBleeding).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, fPlusTime);
							fPlusTime += 0.2f;

							CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
							SetCharacterColor(item.Key, pBaseData.HitColor);
						}
						break;
					case (uint)eBuffList.BUFF_HP_REGEN:
						{
							// The regen cases read MemGuildBattle.BuffValue instead of a parsed
							// string value.
							float fAmount = (buff.BuffValue / 10000.0f) * item.Value.MemChrStatus.MemAtk;
							item.Value.MemChrStatus.MemHp += fAmount;

							if (item.Value.MemChrStatus.MemMaxHp < item.Value.MemChrStatus.MemHp)
								item.Value.MemChrStatus.MemHp = item.Value.MemChrStatus.MemMaxHp;

							item.Value.MemChrStatus.MemOldHp = item.Value.MemChrStatus.MemHp;
							item.Value.MemBattleInfo.ReserveDead = false;
							CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fAmount).ToString(), (int)eShowDamageType.Damage_BlueNum);
						}
						break;
					case (uint)eBuffList.BUFF_HP_REGEN_FIXED: // 고정 수치 회복
						{
							item.Value.MemChrStatus.MemHp += buff.BuffValue;

							if (item.Value.MemChrStatus.MemMaxHp < item.Value.MemChrStatus.MemHp)
								item.Value.MemChrStatus.MemHp = item.Value.MemChrStatus.MemMaxHp;

							item.Value.MemChrStatus.MemOldHp = item.Value.MemChrStatus.MemHp;
							item.Value.MemBattleInfo.ReserveDead = false;
							CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, buff.BuffValue.ToString(), (int)eShowDamageType.Damage_BlueNum);
						}
						break;
					case (uint)eBuffList.BUFF_MAX_HP_UP:
						{
							float fValue = (buff.BuffValue / 10000.0f) * item.Value.MemChrStatus.MemMaxHp;
							item.Value.MemChrStatus.MemHp += fValue;
							if (item.Value.MemChrStatus.MemMaxHp < item.Value.MemChrStatus.MemHp)
								item.Value.MemChrStatus.MemHp = item.Value.MemChrStatus.MemMaxHp;
							item.Value.MemChrStatus.MemOldHp = item.Value.MemChrStatus.MemHp;
							item.Value.MemBattleInfo.ReserveDead = false;
							CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fValue).ToString(), (int)eShowDamageType.Damage_BlueNum);
						}
						break;
					default: break;
				}

				if (0.0f < fPlusTime)
				{
					item.Value.CheckMyTeamAnnihilation();
				}

				if (fTurnPlusTime < fPlusTime)
				{
					fTurnPlusTime = fPlusTime;
				}
			}
		}

		return fTurnPlusTime;
	}

    /// <summary>
    /// End-of-turn hook; all of its work happens in UpdateTurn.
    /// </summary>
    public void EndTurnBuff(Common.eTeamType allyType_)
    {
		UpdateTurn(allyType_);

    }

    /// <summary>
    /// 캐릭터가 다 힐먹고 대기 들어갈 때 호출하면 돼
    /// </summary>
    public void EndHealedBuff(long target_)
    {
		// Applies passives whose ActivationCondition is Healed to the healed character, from three
		// sources in order: the innate passive of its mercenary record, the engraved codes from
		// its equipped skill books, and, when the content-open check passes, the opponent
		// soldier's two item passive codes in arena, warfare or guild battles. Every match calls
		// AddBuff with the character as both receiver and caster and an empty effect string, so
		// the passive path runs with no effect prefab.
		uint iMercenaryID = CCharMngr.Get.MemCharData[target_].MemChrStatus.MemDataID;
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(iMercenaryID);
		uint iPasSkillKo = mercenaryData.MemPassiveSkill;
		// The passive record is fetched before the code is tested against 0, so the lookup also
		// runs for code 0.
		CPasSkillData pasiveData = COtherXMLParser.GetInst.GetPasSkillData(iPasSkillKo);


		if(0 < iPasSkillKo)
		{
			if(Common.eActivationCondition.Healed == pasiveData.ActivationCondition)
			{
				AddBuff(target_, iPasSkillKo, target_, string.Empty, false);
			}
		}


		// Non-mercenaries stop here, after the innate passive. AddBuff itself would already have
		// dropped them.
		if(eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[target_].MemBattleInfo.TypeBattleObj) return;

		// 각인코드
		List<uint> EquipSkillCode = CSingleton< CItemInventoryDataMgr >.GetInst.EquipSkillBookCode(target_);

		foreach(uint uiSkillCode in EquipSkillCode)
		{
			CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(uiSkillCode);
			if (0 < uiSkillCode)
			{
				if (Common.eActivationCondition.Healed == passiveData.ActivationCondition)
				{
					AddBuff(target_, uiSkillCode, target_, string.Empty, false);
				}
			}
		}

		if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_UPDATE))
		{
			if (eBattleType.Arena == CBattleManager.Get.MemBattleType)
			{
				// Arena: the match is chosen by the current SlotNumber, and each DuelUserSoldier
				// whose PK equals target_ contributes its two ItemPasSkillCode slots.
				CArenaMatchData duelData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
				if (null != duelData)
				{
					foreach (CServerMatchSoldierData data in duelData.DuelUserSoldier)
					{
						if (target_ == data.SoldierPK)
						{
							// 각인코드
							for (int i = 0; 2 > i; ++i )
							{
								CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(data.ItemPasSkillCode[i]);
								if (0 < data.ItemPasSkillCode[i])
								{
									if (Common.eActivationCondition.Healed == passiveData.ActivationCondition)
									{
										Debug.Log("data.ItemPasSkillCode[i] = " + data.ItemPasSkillCode[i]);
										AddBuff(target_, data.ItemPasSkillCode[i], target_, string.Empty, false);
									}
								}
							}
						}
					}
				}
			}
			if (eBattleType.Warfare == CBattleManager.Get.MemBattleType)
			{
				// Warfare: scans the 9 cells of row 0 of the defence player's DuelUserSoldier
				// grid. A cell counts only when it is non-null, present in MemCharData and equal
				// to target_.
				for (int j = 0; j < 9; ++j)
				{
					CServerMatchSoldierData data = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, j];
					if (null != data && true == CCharMngr.Get.MemCharData.ContainsKey(data.SoldierPK) && target_ == data.SoldierPK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(data.ItemPasSkillCode[i]);
							if (0 < data.ItemPasSkillCode[i])
							{
								if (Common.eActivationCondition.Healed == passiveData.ActivationCondition)
								{
									Debug.Log("soldierData.ItemPasSkillCode[i] = " + data.ItemPasSkillCode[i]);
									AddBuff(target_, data.ItemPasSkillCode[i], target_, string.Empty, false);
								}
							}
						}
					}
				}
			}
			if(eBattleType.GuildBattle == CBattleManager.Get.MemBattleType)
			{
				// Guild battle: scans the defence soldiers by PK. There is no MemCharData check
				// here, but AddBuff indexes target_ anyway.
				foreach (CGuildBattleSoldierInfo member in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
				{
					if (target_ == member.PK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i )
						{
							CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(member.ItemPasSkillCode[i]);
							if (0 < member.ItemPasSkillCode[i])
							{
								if (Common.eActivationCondition.Healed == passiveData.ActivationCondition)
								{
									AddBuff(target_, member.ItemPasSkillCode[i], target_, string.Empty, false);
								}
							}
						}
					}
				}
			}
		}
    }

    /// <summary>
    /// 턴 시작할때 디버프 빼내는거
    /// </summary>
    /// <param name="target_"></param>
    public void CleanDeBuff(long target_)
    {
        // Removes every debuff-type entry at turn start. The entries are first copied into
        // cleanBuffList, because removing from MemBuffList inside its own foreach would throw.
        // Each one then has the status flag that SetBuffStat cleared set back, unless its id
        // equals the guild buff's id, then moves to MemEndBuffList, and its looping effect, if
        // any, is destroyed.
        if (eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[target_].MemBattleInfo.TypeBattleObj) return;

        uint iMercenaryID = CCharMngr.Get.MemCharData[target_].MemChrStatus.MemDataID;
        MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(iMercenaryID);

        List<BuffBase> cleanBuffList = new List<BuffBase>();

        foreach (var buff in CCharMngr.Get.MemCharData[target_].MemBuffList)
        {
            CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
            if (eBuffType.Debuff == pBaseData.BuffType)
            {
				cleanBuffList.Add(buff);
            }
        }

        foreach (var buff in cleanBuffList)
        {
			if (MemGuildBattle.MemID != buff.MemID) // 길드전 버프면 상관 안한다.
			{
				switch (buff.MemID)
				{
					case (uint)eBuffList.BUFF_STUN:	// 스턴
						// Releasing a stun restores Action and puts the character back to Idle in
						// both the animation and MemState. SetBuffStat had set Tired every frame
						// while the stun entry existed.
						CCharMngr.Get.MemCharData[target_].MemBuffSt.Action = true;
						CCharMngr.Get.MemCharData[target_].SetAnimationState(AniState.Idle);
						CCharMngr.Get.MemCharData[target_].MemState = AniState.Idle;
						break;
					case (uint)eBuffList.BUFF_BIND:	// 속박
						CCharMngr.Get.MemCharData[target_].MemBuffSt.NearAtk = true;
						break;
					case (uint)eBuffList.BUFF_FEAR:	// 공포
					case (uint)eBuffList.BUFF_AWAKENFEAR:// 각성공포
						CCharMngr.Get.MemCharData[target_].MemBuffSt.SkillAttack = true;
						break;
					case (uint)eBuffList.BUFF_SILENCE:	// 침묵
					case (uint)eBuffList.BUFF_AWAKENSILENCE:// 각성침묵
						CCharMngr.Get.MemCharData[target_].MemBuffSt.NormalAtk = true;
						break;
					// Removing IMMUNEBLOCK sets Immune to false; InitBuffSt also resets it to
					// false on the next stat rebuild.
					case (uint)eBuffList.BUFF_IMMUNEBLOCK:// 면역낫
						CCharMngr.Get.MemCharData[target_].MemBuffSt.Immune = false;
					break;
					default: break;
				}
			}

			// Once an entry is in MemEndBuffList, AddBuff's ApplyCnt limit and
			// EndDam_PassiveSkill's HpLow check still count it.
			CCharMngr.Get.MemCharData[target_].MemEndBuffList.Add(buff);
			CCharMngr.Get.MemCharData[target_].MemBuffList.Remove(buff);

			if (MemGuildBattle.MemID != buff.MemID) // 길드전 버프면 상관 안한다.
			{
				// DebuffEfc is indexed by buff id, so each character holds at most one looping
				// effect per buff id. SetBuffEffect creates these objects, and this method and
				// UpdateTurn destroy them.
				if (null != CCharMngr.Get.MemCharData[target_].MemBuffSt.DebuffEfc[buff.MemID])
				{
					GameObject.Destroy(CCharMngr.Get.MemCharData[target_].MemBuffSt.DebuffEfc[buff.MemID]);
				}
			}
        }

        cleanBuffList.Clear();
    }

    /// <summary>
    /// 턴 시작할때 버프 빼내는거
    /// </summary>
    /// <param name="target_"></param>
    public void CleanBuff(long target_)
    {
        // Removes, at turn start, the buffs of type Buff that were granted by active skills
        // (bActSkll true). Passive-granted buffs stay until UpdateTurn expires them. The removed
        // entries' stat contributions vanish on the next UpdateStat, which rebuilds MemBuffSt from
        // MemBuffList.
        if (eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[target_].MemBattleInfo.TypeBattleObj) return;

        List<BuffBase> cleanBuffList = new List<BuffBase>();

        foreach (var buff in CCharMngr.Get.MemCharData[target_].MemBuffList)
        {
			CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
            // bActSkll is true only for entries added or refreshed through the active path of
            // AddBuff, where pasivEfc_ is null.
            if (eBuffType.Buff == pBaseData.BuffType && true == buff.bActSkll)
			{
				cleanBuffList.Add(buff);
			}
        }

        foreach (var buff in cleanBuffList)
        {
			CCharMngr.Get.MemCharData[target_].MemEndBuffList.Add(buff);
			CCharMngr.Get.MemCharData[target_].MemBuffList.Remove(buff);
			if (MemGuildBattle.MemID != buff.MemID) // 길드전 버프면 상관 안한다.
			{
				if (null != CCharMngr.Get.MemCharData[target_].MemBuffSt.DebuffEfc[buff.MemID])
				{
					GameObject.Destroy(CCharMngr.Get.MemCharData[target_].MemBuffSt.DebuffEfc[buff.MemID]);
				}
			}
        }

        cleanBuffList.Clear();
    }

    /// <summary>
    /// After target_ takes damage, every living character checks its own passives against target_.
    /// A living non-character (a siege weapon or the gate) is passed over.
    /// </summary>
    public void EndDamageBuff(long target_)
    {
		// The damaged target's team and HP are read below, so a target_ that is not a key ends the
		// call.
		if (false == CCharMngr.Get.MemCharData.ContainsKey(target_))
		{
			return;
		}
		foreach(var item in CCharMngr.Get.MemCharData)
		{
			if (0.0f < item.Value.MemChrStatus.MemHp)
			{
				// Non-mercenaries are passed over after the HP test, so they neither trigger
				// passives nor receive BUFF_DEATH heals.
				if (eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[item.Key].MemBattleInfo.TypeBattleObj) continue;

				uint iMercenaryID = CCharMngr.Get.MemCharData[item.Key].MemChrStatus.MemDataID;
				MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(iMercenaryID);
				uint iPasSkillKo = mercenaryData.MemPassiveSkill;
				EndDam_PassiveSkill(iPasSkillKo, item.Value, target_);

				// 각인코드
				List<uint> EquipSkillCode = CSingleton<CItemInventoryDataMgr>.GetInst.EquipSkillBookCode(item.Key);

				foreach (uint uiSkillCode in EquipSkillCode)
				{
					EndDam_PassiveSkill(uiSkillCode, item.Value, target_);
				}


				if (CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_UPDATE))
				{
					if (eBattleType.Arena == CBattleManager.Get.MemBattleType)
					{
						CArenaMatchData duelData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
						if (null != duelData)
						{
							foreach (CServerMatchSoldierData data in duelData.DuelUserSoldier)
							{
								if (item.Key == data.SoldierPK)
								{
									// 각인코드
									for (int i = 0; 2 > i; ++i)
									{
										EndDam_PassiveSkill(data.ItemPasSkillCode[i], item.Value, target_);
									}
								}
							}
						}
					}
					if (eBattleType.Warfare == CBattleManager.Get.MemBattleType)
					{
						for (int j = 0; j < 9; ++j)
						{
							CServerMatchSoldierData data = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, j];
							if (null != data && true == CCharMngr.Get.MemCharData.ContainsKey(data.SoldierPK) && item.Key == data.SoldierPK)
							{
								// 각인코드
								for (int i = 0; 2 > i; ++i)
								{
									EndDam_PassiveSkill(data.ItemPasSkillCode[i], item.Value, target_);
								}
							}
						}
					}
					if(eBattleType.GuildBattle == CBattleManager.Get.MemBattleType)
					{
						foreach (CGuildBattleSoldierInfo member in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
						{
							if (item.Key == member.PK)
							{
								// 각인코드
								for (int i = 0; 2 > i; ++i)
								{
									EndDam_PassiveSkill(member.ItemPasSkillCode[i], item.Value, target_);
								}
							}
						}
					}
				}

				foreach (BuffBase buff in item.Value.MemBuffList)
				{
					// BUFF_DEATH heals this character when target_ is on the other team and is now
					// at or below 0 HP, once per such entry. Example: MaxHp 6000 and BuffValue
					// 1000 heal 600.
					if (buff.MemID == (uint)eBuffList.BUFF_DEATH)
					{
						if (item.Value.MemBattleInfo.AllyType != CCharMngr.Get.MemCharData[target_].MemBattleInfo.AllyType
										&& 0.0f >= CCharMngr.Get.MemCharData[target_].MemChrStatus.MemHp)
						{
							float fAmount = item.Value.MemChrStatus.MemMaxHp * (buff.BuffValue / 10000.0f);
							item.Value.MemChrStatus.MemHp += fAmount;
							if (item.Value.MemChrStatus.MemMaxHp < item.Value.MemChrStatus.MemHp)
								item.Value.MemChrStatus.MemHp = item.Value.MemChrStatus.MemMaxHp;

							item.Value.MemChrStatus.MemOldHp = item.Value.MemChrStatus.MemHp;
							item.Value.MemBattleInfo.ReserveDead = false;
							CBattleUIManager.GetInstance.CreateDamage(item.Value.MemDummylst["Dummy_ID"].transform, ((int)fAmount).ToString(), (int)eShowDamageType.Damage_BlueNum);
						}
					}
				}
			}
		}
    }

	/// <summary>
	/// Checks one passive code for btChr after target_ took damage. The record is fetched before
	/// pas_ is tested, and a code of 0 does nothing.
	/// </summary>
	private void EndDam_PassiveSkill(uint pas_, CBattleChr btChr, long target_)
	{
		CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(pas_);
		if (0 < pas_)
		{
			switch (passiveData.ActivationCondition)
			{
				// && binds tighter than ||, so the condition reads: (Enemy target and target_ on
				// the other team) or My target. The buff is added to btChr unless MemEndBuffList
				// holds an entry whose MemID equals pas_, so it can fire on every damage event
				// while btChr stays low, subject to AddBuff's duplicate rules.
				case Common.eActivationCondition.HpLow:
					// 적이고 이펙트가 적용대상이 적인 경우
					if (Common.eTarget.Enemy == passiveData.Target && btChr.MemBattleInfo.AllyType != CCharMngr.Get.MemCharData[target_].MemBattleInfo.AllyType
						|| Common.eTarget.My == passiveData.Target)
					{
						// The threshold is MaxHp × ActivationNumber / 10000. Example: MaxHp 10000
						// and ActivationNumber 3000 fire at 3000 HP or less.
						float fHpLow = btChr.MemChrStatus.MemMaxHp * passiveData.ActivationNumber / 10000.0f;

						if (btChr.MemChrStatus.MemHp <= fHpLow)
						{
							bool iIsBuffOn = false;
							foreach (BuffBase endbuff in btChr.MemEndBuffList)
							{
								if (pas_ == endbuff.MemID)
								{
									iIsBuffOn = true;
									break;
								}
							}

							if (false == iIsBuffOn)
								AddBuff(btChr.MemPkID, pas_, btChr.MemPkID, string.Empty, false);
						}
					}
					break;

				// Fires for btChr when target_ is on the other team and at or below 0 HP. Every
				// living mercenary on the opposite side of the victim therefore gets the buff from
				// the same death.
				case Common.eActivationCondition.EnemyDead: // 상대 사망시 발동

					if (btChr.MemBattleInfo.AllyType != CCharMngr.Get.MemCharData[target_].MemBattleInfo.AllyType
						&& 0.0f >= CCharMngr.Get.MemCharData[target_].MemChrStatus.MemHp)
					{
						AddBuff(btChr.MemPkID, pas_, btChr.MemPkID, string.Empty, false);
					}
					break;

				default: break;
			}
		}
	}

    /// <summary>
    /// After attack_ hits target_, runs the attacker's innate passive, engraved codes and opponent
    /// item codes through EndHit_PassiveSkill, then calls EndCountBuff for the target's counter
    /// passives.
    /// </summary>
    public void EndHitBuff(long attack_, long target_, float dam_)
    {
		
		// attack_ must be a key with a mercenary record, because its passive code is read without
		// a null test.
		uint iMercenaryID = CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemDataID;
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(iMercenaryID);
		uint iPasSkillKo = mercenaryData.MemPassiveSkill;

		if (0 < iPasSkillKo)
		{
			EndHit_PassiveSkill(iPasSkillKo, attack_, target_);
		}

		// 각인코드
		List<uint> EquipSkillCode = CSingleton< CItemInventoryDataMgr >.GetInst.EquipSkillBookCode(attack_);

		// A null engraved list returns early, which also skips the item codes and EndCountBuff for
		// this hit.
		if(null == EquipSkillCode)
		{
			return;
		}
		foreach (uint uiSkillCode in EquipSkillCode)
		{
			EndHit_PassiveSkill(uiSkillCode, attack_, target_);
		}

		if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_UPDATE))
		{
			if (eBattleType.Arena == CBattleManager.Get.MemBattleType)
			{
				CArenaMatchData duelData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
				if (null != duelData)
				{
					foreach (CServerMatchSoldierData data in duelData.DuelUserSoldier)
					{
						if (attack_ == data.SoldierPK)
						{
							// 각인코드
							for (int i = 0; 2 > i; ++i)
							{
								EndHit_PassiveSkill(data.ItemPasSkillCode[i], attack_, target_);
							}
						}
					}
				}
			}

			if (eBattleType.Warfare == CBattleManager.Get.MemBattleType)
			{
				for (int j = 0; j < 9; ++j)
				{
					CServerMatchSoldierData data = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, j];
					if (null != data && true == CCharMngr.Get.MemCharData.ContainsKey(data.SoldierPK) && attack_ == data.SoldierPK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							EndHit_PassiveSkill(data.ItemPasSkillCode[i], attack_, target_);
						}
					}
				}
			}

			if(eBattleType.GuildBattle == CBattleManager.Get.MemBattleType)
			{
				foreach (CGuildBattleSoldierInfo member in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
				{
					if (attack_ == member.PK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							EndHit_PassiveSkill(member.ItemPasSkillCode[i], attack_, target_);
						}
					}
				}
			}
		}

		// Counter passives run last, after every on-hit passive of the attacker has been applied.
		EndCountBuff(attack_, target_);
    }

	/// <summary>
	/// Handles one on-hit passive code. A missing record returns at once.
	/// </summary>
	private void EndHit_PassiveSkill(uint pas_, long attack_, long target_)
	{
		 CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(pas_);
		 if (null == passiveData)
		 {
			 return;
		 }

		switch (passiveData.ActivationCondition)
		{
			case Common.eActivationCondition.NormalAtt: // 일반 공격
				if (Common.eTarget.Enemy == passiveData.Target)
				{
					// The roll is 0–9999, because the int overload of Random.Range excludes its
					// maximum. It is compared against InvokePercent in ten-thousandths. Example:
					// InvokePercent 2500 fires on 2501 of 10000 rolls.
					int nRandom = UnityEngine.Random.Range(0, 10000);
					if (nRandom <= passiveData.InvokePercent)
					{
						bool bResult = false;
						if (CCharMngr.Get.MemCharData.ContainsKey(target_))
						{
							foreach (var buff in CCharMngr.Get.MemCharData[target_].MemBuffList)
							{
								// With BuffCode 145, an existing entry of that id on the target is
								// consumed for a burst of attacker Atk × entry BuffValue/10000,
								// instead of adding another entry. Example: Atk 2000 and BuffValue
								// 15000 deal 3000. The break is required because the entry was
								// just removed from the list being enumerated.
								if (145 == passiveData.BuffCode && buff.MemID == passiveData.BuffCode)
								{
									CBattleChr btChr = CCharMngr.Get.MemCharData[target_];

									btChr.MemBuffList.Remove(buff);

									float fValue = CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemAtk * (buff.BuffValue / 10000.0f);
									btChr.MemChrStatus.MemHp -= fValue;
									CBattleUIManager.GetInstance.CreateDamage(btChr.MemDummylst["Dummy_ID"].transform, ((int)fValue).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, 0.15f);

									CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
									SetCharacterColor(target_, pBaseData.HitColor);

									bResult = true;
									break;
								}
							}
						}

						// When no entry was consumed, including every code other than 145, the
						// passive is applied to the target through AddBuff with attack_ as the
						// caster.
						if (false == bResult)
							AddBuff(target_, pas_, attack_, string.Empty, false);
					}
				}
				break;

			case Common.eActivationCondition.NormalAddAtt:
				if (Common.eTarget.Enemy == passiveData.Target)
				{
					int nRandom = UnityEngine.Random.Range(0, 10000);
					if (nRandom <= passiveData.InvokePercent)
					{
						if (CCharMngr.Get.MemCharData.ContainsKey(target_))
						{
							foreach (var buff in CCharMngr.Get.MemCharData[target_].MemBuffList)
							{
								// With BuffCode 134, every burn or AWAKENDEF_DOWN entry on the
								// target deals attacker Atk × that entry's BuffValue/10000 as
								// extra damage, with one popup each. Nothing is added to the
								// target.
								if (134 == passiveData.BuffCode && ((uint)eBuffList.BUFF_BURN == buff.MemID || (uint)eBuffList.BUFF_AWAKENDEF_DOWN == buff.MemID))
								{
									CBattleChr btChr = CCharMngr.Get.MemCharData[target_];

									float fValue = CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemAtk * (buff.BuffValue / 10000.0f);
									btChr.MemChrStatus.MemHp -= fValue;
									CBattleUIManager.GetInstance.CreateDamage(btChr.MemDummylst["Dummy_ID"].transform, ((int)fValue).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, 0.15f);

									CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
									SetCharacterColor(target_, pBaseData.HitColor);
								}

								// The BuffCode 139 check sits inside the loop over the target's
								// buffs. It therefore deals the fixed 9.999999E6 once per entry on
								// the target, and nothing when the target has no buffs. Archer and
								// warrior soldier types are exempt. The tint comes from the
								// current entry's buff data.
								if (139 == passiveData.BuffCode)
								{
									CBattleChr btChr = CCharMngr.Get.MemCharData[target_];
									MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(btChr.MemChrStatus.MemDataID);
									if (mercenaryData.MemSoldierType != (int)eSoldierType.STP_ARCHOR && mercenaryData.MemSoldierType != (int)eSoldierType.STP_WARRIOR)
									{
										float fValue = 9.999999E6f;
										btChr.MemChrStatus.MemHp -= fValue;
										CBattleUIManager.GetInstance.CreateDamage(btChr.MemDummylst["Dummy_ID"].transform, ((int)fValue).ToString(), (int)eShowDamageType.Damage_Enemy_BleedingCurse, 0.15f);

										CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buff.MemID);
										SetCharacterColor(target_, pBaseData.HitColor);
									}
								}
							}
						}
					}
				}
				break;

			// Heals every living, not-reserved-dead character on the attacker's team, the attacker
			// included, by that character's own MaxHp × BuffValue/10000, through HealDamage.
			case Common.eActivationCondition.TargetHpHeal: // 공격시 아군 체력을 최대 체력 비율로 회복시킴
				foreach (var item in CCharMngr.Get.MemCharData)
				{
					if (0.0f < item.Value.MemChrStatus.MemHp
						&& false == item.Value.MemBattleInfo.ReserveDead
						&& item.Value.MemBattleInfo.AllyType == CCharMngr.Get.MemCharData[attack_].MemBattleInfo.AllyType)
					{
						float fAmount = item.Value.MemChrStatus.MemMaxHp * (passiveData.BuffValue / 10000.0f);
						item.Value.HealDamage(fAmount);
					}
				}
				break;

			default: break;
		}
	}

    /// <summary>
    /// After attack_ deals damage, passives with ActivationCondition NormalAttDamage and Target My
    /// are added to the attacker itself. The innate passive gets an empty effect string. Engraved
    /// and item codes pass HitEffectName, so their prefab plays through AddBuff.
    /// </summary>
    public void EndAttackDamageBuff(long attack_)
    {
		// Non-mercenary attackers return before anything else here, including the innate passive,
		// unlike EndHitBuff.
		if (eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[attack_].MemBattleInfo.TypeBattleObj) return;
		
		uint iMercenaryID = CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemDataID;
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(iMercenaryID);
		uint iPasSkillKo = mercenaryData.MemPassiveSkill;
		CPasSkillData pasiveData = COtherXMLParser.GetInst.GetPasSkillData(iPasSkillKo);

		if(0 < iPasSkillKo) // 실질적인 코드이니 확인
		{
			if(Common.eActivationCondition.NormalAttDamage == pasiveData.ActivationCondition)
			{
				//공격자자신 적용인데 공격자 한명만 적용할거니까 이렇게함.
				if (Common.eTarget.My == pasiveData.Target)
				{
					AddBuff(attack_, iPasSkillKo, attack_, string.Empty, false);
				}
			}
		}

		// 각인코드
		List<uint> EquipSkillCode = CSingleton<CItemInventoryDataMgr>.GetInst.EquipSkillBookCode(attack_);

		foreach(uint uiSkillCode in EquipSkillCode)
		{
			CPasSkillData passiveData2 = COtherXMLParser.GetInst.GetPasSkillData(uiSkillCode);
			if (0 < uiSkillCode)
			{
				if (Common.eActivationCondition.NormalAttDamage == passiveData2.ActivationCondition)
				{
					//공격자자신 적용인데 공격자 한명만 적용할거니까 이렇게함.
					if (Common.eTarget.My == passiveData2.Target)
					{
						// countEfc_ false with the attacker as both receiver and caster puts the
						// prefab on the attacker with itself as target.
						AddBuff(attack_, uiSkillCode, attack_, passiveData2.HitEffectName, false);
					}
				}
			}
		}

		if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_UPDATE))
		{
			if (eBattleType.Arena == CBattleManager.Get.MemBattleType)
			{
				CArenaMatchData duelData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
				if (null != duelData)
				{
					foreach (CServerMatchSoldierData data in duelData.DuelUserSoldier)
					{
						if (attack_ == data.SoldierPK)
						{
							// 각인코드
							for (int i = 0; 2 > i; ++i)
							{
								CPasSkillData passiveData2 = COtherXMLParser.GetInst.GetPasSkillData(data.ItemPasSkillCode[i]);
								if (0 < data.ItemPasSkillCode[i])
								{
									if (Common.eActivationCondition.NormalAttDamage == passiveData2.ActivationCondition)
									{
										//공격자자신 적용인데 공격자 한명만 적용할거니까 이렇게함.
										if (Common.eTarget.My == passiveData2.Target)
										{
											Debug.Log("data.ItemPasSkillCode[i] = " + data.ItemPasSkillCode[i]);
											AddBuff(attack_, data.ItemPasSkillCode[i], attack_, passiveData2.HitEffectName, false);
										}
									}
								}
							}
						}
					}
				}
			}

			if (eBattleType.Warfare == CBattleManager.Get.MemBattleType)
			{
				for (int j = 0; j < 9; ++j)
				{
					CServerMatchSoldierData data = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, j];
					if (null != data && true == CCharMngr.Get.MemCharData.ContainsKey(data.SoldierPK) && attack_ == data.SoldierPK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							CPasSkillData passiveData2 = COtherXMLParser.GetInst.GetPasSkillData(data.ItemPasSkillCode[i]);
							if (0 < data.ItemPasSkillCode[i])
							{
								if (Common.eActivationCondition.NormalAttDamage == passiveData2.ActivationCondition)
								{
									//공격자자신 적용인데 공격자 한명만 적용할거니까 이렇게함.
									if (Common.eTarget.My == passiveData2.Target)
									{
										Debug.Log("soldierData.ItemPasSkillCode[i] = " + data.ItemPasSkillCode[i]);
										AddBuff(attack_, data.ItemPasSkillCode[i], attack_, passiveData2.HitEffectName, false);
									}
								}
							}
						}
					}
				}
			}

			if(eBattleType.GuildBattle == CBattleManager.Get.MemBattleType)
			{
				foreach (CGuildBattleSoldierInfo member in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
				{
					if (attack_ == member.PK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							CPasSkillData passiveData2 = COtherXMLParser.GetInst.GetPasSkillData(member.ItemPasSkillCode[i]);
							if (0 < member.ItemPasSkillCode[i])
							{
								if (Common.eActivationCondition.NormalAttDamage == passiveData2.ActivationCondition)
								{
									//공격자자신 적용인데 공격자 한명만 적용할거니까 이렇게함.
									if (Common.eTarget.My == passiveData2.Target)
									{
										AddBuff(attack_, member.ItemPasSkillCode[i], attack_, passiveData2.HitEffectName, false);
									}
								}
							}
						}
					}
				}
			}
		}
    }

    /// <summary>
    /// Lifesteal: for each DRAINAGE entry on the attacker, a 0–9999 roll at or under BuffPercent
    /// heals dam_ × BuffValue/10000, capped at max HP. Example: dam_ 1200 and BuffValue 1500 heal
    /// 180.
    /// </summary>
    public void AttackBuff(long attack_, float dam_)
    {
        if (CCharMngr.Get.MemCharData.ContainsKey(attack_))
        {
            foreach (var buff in CCharMngr.Get.MemCharData[attack_].MemBuffList)
            {
                switch (buff.MemID)
                {
                    case(uint)eBuffList.BUFF_DRAINAGE:	// 흡수
                        // BuffPercent is the InvokePercent that AddBuff stored from a passive.
                        // Active-skill entries store 0, so only a roll of 0 passes for them.
                        int iPercent = UnityEngine.Random.Range(0, 10000);
                        if (iPercent <= buff.BuffPercent)
                        {
                            float fAmount = dam_ * buff.BuffValue / 10000.0f;
							CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemHp += fAmount;
							if (CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemMaxHp < CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemHp)
								CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemHp = CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemMaxHp;
							CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemOldHp = CCharMngr.Get.MemCharData[attack_].MemChrStatus.MemHp;
							CCharMngr.Get.MemCharData[attack_].MemBattleInfo.ReserveDead = false;
							CBattleUIManager.GetInstance.CreateDamage(CCharMngr.Get.MemCharData[attack_].MemDummylst["Dummy_ID"].transform, ((int)fAmount).ToString(), (int)eShowDamageType.Damage_BlueNum);
                        }
                        break;
                    default:	break;
                }
            }
        }
    }

    /// <summary>
    /// Counter passives belong to target_, the character that was hit. A passive with
    /// ActivationCondition ConterBuff and Target Enemy rolls 0–9999 against InvokePercent and, on
    /// success, adds its buff onto attack_ with target_ as the caster. The innate passive uses an
    /// empty effect and countEfc_ false. Engraved and item codes pass HitEffectName with countEfc_
    /// true, so their prefab plays on target_ with no target.
    /// </summary>
    public void EndCountBuff(long attack_, long target_)
    {
		uint iMercenaryID = CCharMngr.Get.MemCharData[target_].MemChrStatus.MemDataID;
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(iMercenaryID);

		// A target_ without a mercenary record ends the call before any counter passive is
		// checked.
		if (null == mercenaryData)
			return;

		uint iPasSkillKo = mercenaryData.MemPassiveSkill;
		CPasSkillData pasiveData = COtherXMLParser.GetInst.GetPasSkillData(iPasSkillKo);

		if(0 < iPasSkillKo)
		{
			if(Common.eActivationCondition.ConterBuff == pasiveData.ActivationCondition)
			{//반격시
				if(Common.eTarget.Enemy == pasiveData.Target)
				{
					int iPercent = UnityEngine.Random.Range(0, 10000);
					if(iPercent <= pasiveData.InvokePercent)
					{
						AddBuff(attack_, iPasSkillKo, target_, string.Empty, false);
					}
				}
			}
		}

		// Engraved and item counter passives run only when the attacker is a mercenary. AddBuff
		// would drop any other receiver anyway.
		if (eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[attack_].MemBattleInfo.TypeBattleObj) return;

		// 각인코드
		List<uint> EquipSkillCode = CSingleton<CItemInventoryDataMgr>.GetInst.EquipSkillBookCode(target_);
		foreach(uint uiSkillCode in EquipSkillCode)
		{
			CPasSkillData passiveData2 = COtherXMLParser.GetInst.GetPasSkillData(uiSkillCode);
			if (0 < uiSkillCode)
			{
				if (Common.eActivationCondition.ConterBuff == passiveData2.ActivationCondition)
				{//반격시
					if (Common.eTarget.Enemy == passiveData2.Target)
					{
						int iPercent = UnityEngine.Random.Range(0, 10000);
						if (iPercent <= passiveData2.InvokePercent)
						{
							// countEfc_ true routes the effect to the caster, which here is
							// target_, the character doing the countering.
							AddBuff(attack_, uiSkillCode, target_, passiveData2.HitEffectName, true); // 반격 버프가 있을 경우 Ture
						}
					}
				}
			}
		}
		if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_UPDATE))
		{
			if (eBattleType.Arena == CBattleManager.Get.MemBattleType)
			{
				CArenaMatchData duelData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
				if (null != duelData)
				{
					foreach (CServerMatchSoldierData data in duelData.DuelUserSoldier)
					{
						if (target_ == data.SoldierPK)
						{
							// 각인코드
							for (int i = 0; 2 > i; ++i)
							{
								CPasSkillData passiveData2 = COtherXMLParser.GetInst.GetPasSkillData(data.ItemPasSkillCode[i]);
								if (0 < data.ItemPasSkillCode[i])
								{
									if (Common.eActivationCondition.ConterBuff == passiveData2.ActivationCondition)
									{
										if (Common.eTarget.Enemy == passiveData2.Target)
										{
											int iPercent = UnityEngine.Random.Range(0, 10000);
											if (iPercent <= passiveData2.InvokePercent)
											{
												AddBuff(attack_, data.ItemPasSkillCode[i], target_, passiveData2.HitEffectName, true); // 반격 버프가 있을 경우 Ture
											}
										}
									}
								}
							}
						}
					}
				}
			}

			if (eBattleType.Warfare == CBattleManager.Get.MemBattleType)
			{
				for (int j = 0; j < 9; ++j)
				{
					CServerMatchSoldierData data = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, j];
					if (null != data && true == CCharMngr.Get.MemCharData.ContainsKey(data.SoldierPK) && target_ == data.SoldierPK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							CPasSkillData passiveData2 = COtherXMLParser.GetInst.GetPasSkillData(data.ItemPasSkillCode[i]);
							if (0 < data.ItemPasSkillCode[i])
							{
								if (Common.eActivationCondition.ConterBuff == passiveData2.ActivationCondition)
								{
									if (Common.eTarget.Enemy == passiveData2.Target)
									{
										int iPercent = UnityEngine.Random.Range(0, 10000);
										if (iPercent <= passiveData2.InvokePercent)
										{
											AddBuff(attack_, data.ItemPasSkillCode[i], target_, passiveData2.HitEffectName, true); // 반격 버프가 있을 경우 Ture
										}
									}
								}
							}
						}
					}
				}
			}
			if(eBattleType.GuildBattle == CBattleManager.Get.MemBattleType)
			{
				foreach (CGuildBattleSoldierInfo member in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
				{
					if (target_ == member.PK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							CPasSkillData passiveData2 = COtherXMLParser.GetInst.GetPasSkillData(member.ItemPasSkillCode[i]);
							if (0 < member.ItemPasSkillCode[i])
							{
								if (Common.eActivationCondition.ConterBuff == passiveData2.ActivationCondition)
								{
									if (Common.eTarget.Enemy == passiveData2.Target)
									{
										int iPercent = UnityEngine.Random.Range(0, 10000);
										if (iPercent <= passiveData2.InvokePercent)
										{
											AddBuff(attack_, member.ItemPasSkillCode[i], target_, passiveData2.HitEffectName, true); // 반격 버프가 있을 경우 Ture
										}
									}
								}
							}
						}
					}
				}
			}
		}
    }

    /// <summary>
    /// Runs at the end of allyType_'s turn. It clears MemReserveDamage on every character, then
    /// counts down each buff of that team and retires the ones that reach 0. endList collects those
    /// entries first, because MemBuffList cannot change inside its own foreach; endList is reused
    /// and cleared for each character.
    /// </summary>
    private void UpdateTurn(Common.eTeamType allyType_)
    {
        List<BuffBase> endList = new List<BuffBase>();

        foreach (var item in CCharMngr.Get.MemCharData)
        {
			// This reset runs for characters of both teams, before the team filter.
			item.Value.MemChrStatus.MemReserveDamage = 0.0f;
            if (allyType_ == item.Value.MemBattleInfo.AllyType)
            {
                foreach (BuffBase buff in item.Value.MemBuffList)
                {
                    buff.MemTurn -= 1;
                    // Example: MemTurn 1 becomes 0 and expires now, while MemTurn 3 survives two
                    // end-of-turns and expires on the third.
                    if (0 >= buff.MemTurn)
                        endList.Add(buff);
                }

                foreach (BuffBase buff in endList)
                {
                    // The looping effect is destroyed for every expiring entry, including one with
                    // the guild buff's id; only the flag reset below is skipped for that id.
                    if (null != item.Value.MemBuffSt.DebuffEfc[buff.MemID])
                    {
                        GameObject.Destroy(item.Value.MemBuffSt.DebuffEfc[buff.MemID]);
                    }

					if (MemGuildBattle.MemID != buff.MemID) // 길드전 버프면 상관 안한다.
					{
						switch (buff.MemID)
						{
							case (uint)eBuffList.BUFF_STUN:	// 스턴
								item.Value.MemBuffSt.Action = true;
								item.Value.SetAnimationState(AniState.Idle);
								item.Value.MemState = AniState.Idle;
								break;
							case (uint)eBuffList.BUFF_BIND:	// 속박
								item.Value.MemBuffSt.NearAtk = true;
								break;
							case (uint)eBuffList.BUFF_FEAR:	// 공포
							case (uint)eBuffList.BUFF_AWAKENFEAR:// 각성공포
								item.Value.MemBuffSt.SkillAttack = true;
								break;
							case (uint)eBuffList.BUFF_SILENCE:	// 침묵
							case (uint)eBuffList.BUFF_AWAKENSILENCE:// 각성침묵
								item.Value.MemBuffSt.NormalAtk = true;
								break;
							// Shield expiry zeroes Shield and MaxShield and hides the shield bar
							// when the HP bar and its shield background exist.
							case (uint)eBuffList.BUFF_SMALL_SHIELD:	// 보호막 작은거
							case (uint)eBuffList.BUFF_MIDDLE_SHIELD:	// 보호막 중간거
							case (uint)eBuffList.BUFF_FIXED_DAMAGE:	// 보호막 고정
								item.Value.MemBuffSt.Shield = 0.0f;
								item.Value.MemBuffSt.MaxShield = 0.0f;
								if (null != item.Value.MemHpBar && null != item.Value.MemHpBar.MemShieldBack)
									item.Value.MemHpBar.MemShieldBack.SetActive(false);
								break;
							// The revival counter drops when an unused revival expires; UpdateStat
							// lowers it instead when a revival is used.
							case (uint)eBuffList.BUFF_REVIVAL: // 부활 카운터
								item.Value.MemBuffSt.Revival--;
								break;
							// Expiry sets Immune to true. The next InitBuffSt resets it to false,
							// and SetBuffStat sets it true again only while an IMMUNEBLOCK entry
							// remains.
							case (uint)eBuffList.BUFF_IMMUNEBLOCK:// 면역낫
								item.Value.MemBuffSt.Immune = true;
								break;
							default: break;
						}
					}

					// Moving the entry to MemEndBuffList keeps it visible to AddBuff's ApplyCnt
					// limit and to the HpLow check.
					item.Value.MemEndBuffList.Add(buff);
					item.Value.MemBuffList.Remove(buff);
                }

                endList.Clear();
            }
        }
    }

    /// <summary>
    /// Rebuilds MemBuffSt from zero on every call, so the numeric contributions of removed buffs
    /// disappear without being undone. The status flags Action, NearAtk, SkillAttack and NormalAtk
    /// are not reset in InitBuffSt; UpdateTurn and CleanDeBuff set them back instead. Enemy item
    /// stats are added after the loop.
    /// </summary>
    private void UpdateStat()
    {
        foreach (var item in CCharMngr.Get.MemCharData)
        {
            if (0.0f < item.Value.MemChrStatus.MemHp)
            {
                // Order matters: InitBuffSt must come first because every later step adds to or
                // subtracts from the values it sets.
                InitBuffSt(item.Value);
				ItemAddSt(item.Value);
                FormationAddSt(item.Value);
                foreach (var buff in item.Value.MemBuffList)
                {
					// false comes only from BUFF_BELEVAL, which has just removed itself from
					// MemBuffList. Breaking stops the enumeration of the changed list, so the
					// buffs after it are skipped this frame and applied on the next call. The
					// guild buff and the auras below still apply.
					if(false == SetBuffStat(item.Value, buff))
					{
						break;
					}

					SetBuffEffect(item.Value, buff.MemID);
                }

				// The guild buff's stats and looping effect apply to allies only in guild battles.
				// Its return value is ignored because it never matches BUFF_BELEVAL in normal use.
				if (eBattleType.GuildBattle == CBattleManager.Get.MemBattleType && eTeamType.Ally == item.Value.MemBattleInfo.AllyType)
				{
					// 길드전 버프
					SetBuffStat(item.Value, MemGuildBattle);
					SetBuffEffect(item.Value, MemGuildBattle.MemID);
				}

				// 특성 버프
				int iAuraIdx = (int)item.Value.MemBattleInfo.AllyType;
				foreach (BuffBase buff in MemAura[iAuraIdx])
				{
					SetBuffStat(item.Value, buff);
				}
            }
			else
			{
				// Dead characters get no stat rebuild. A revival entry is used only when the
				// counter is above 0 and the state is Dead or Die. It passes BuffValue to
				// RevivalPass, moves to the ended list, and the break stops the enumeration of the
				// changed list.
				foreach (var buff in item.Value.MemBuffList)
				{
					if (buff.MemID == (uint)eBuffList.BUFF_REVIVAL &&
						0.0f >= item.Value.MemChrStatus.MemHp && 0 < item.Value.MemBuffSt.Revival)
					{
						// 한방에 체력이 0 이하로 떨어지면 사망으로 처리되기 때문에
						// 부활 전 상태를 임시로 체크를 해주어야 라인이 정리가 제대로 된다.
						// 그래서 부활에 전 상태를 체크해서 부활을 시켜줌.
						if (AniState.Dead == item.Value.MemState || AniState.Die == item.Value.MemState)
						{
							item.Value.RevivalPass(buff.BuffValue);
							item.Value.MemBuffSt.Revival--;
							item.Value.MemEndBuffList.Add(buff);
							item.Value.MemBuffList.Remove(buff);
							SetStartBuffEffect(item.Value, buff.MemID);
							break;
						}
					}
				}
			}
        }

        // Enemy item stats are added after the loop, on top of the values just rebuilt. Each
        // helper checks the battle type itself, so at most one of them does anything.
        if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_UPDATE))
        {
            ItemAddSt_ArenaEnemy();
            ItemAddSt_WarfareEnemy();
            ItemAddSt_GuildEnemy();
		}
	}

    /// <summary>
    /// Flat stats start at 0. Multiplier fields (the Per fields, Sc, Heal, Healed) start at 1.0, so
    /// buffs can add or subtract fractions. Example: AtkPer 1.0 plus an ATK_UP2 with BuffValue 2000
    /// gives 1.2.
    /// </summary>
    private void InitBuffSt(CBattleChr btChr)
    {
        btChr.MemBuffSt.Atk = 0.0f;
        btChr.MemBuffSt.AtkPer = 1.0f;
        btChr.MemBuffSt.Def = 0.0f;
        btChr.MemBuffSt.DefPer = 1.0f;
        btChr.MemBuffSt.As = 0.0f;
        btChr.MemBuffSt.Flee = 0.0f;
		btChr.MemBuffSt.FleePer = 1.0f;
        btChr.MemBuffSt.Cri = 0.0f;
		btChr.MemBuffSt.CriPer = 1.0f;
        btChr.MemBuffSt.CriDam = 0.0f;
        btChr.MemBuffSt.Sc = 1.0f;
        btChr.MemBuffSt.Acc = 0.0f;
		btChr.MemBuffSt.AccPer = 1.0f;
        btChr.MemBuffSt.Hp = 0.0f;
		btChr.MemBuffSt.HpPer = 1.0f;
        btChr.MemBuffSt.Heal = 1.0f;
        btChr.MemBuffSt.Healed = 1.0f;
        btChr.MemBuffSt.Resist = 0.0f;
        btChr.MemBuffSt.ResistPer = 1.0f;
        btChr.MemBuffSt.Counter = 0.0f;
		btChr.MemBuffSt.CounterPer = 1.0f;
		btChr.MemBuffSt.nearDefPer = 0.0f;
		btChr.MemBuffSt.farDefPer = 0.0f;
        btChr.MemBuffSt.Protect = 0.0f;
		btChr.MemBuffSt.SpearPer = 0.0f;
        btChr.MemBuffSt.FixDefDropPer = 0.0f;
        btChr.MemBuffSt.DefSpear = 0.0f;
        btChr.MemBuffSt.ResiBleed = 0.0f;
        btChr.MemBuffSt.ResiPoison = 0.0f;
        btChr.MemBuffSt.ResiStun = 0.0f;
        btChr.MemBuffSt.ResiBind = 0.0f;
        btChr.MemBuffSt.ResiSilence = 0.0f;
        btChr.MemBuffSt.ResiFear = 0.0f;
		btChr.MemBuffSt.ResiBurn = 0.0f;
		btChr.MemBuffSt.ResiFrostbite = 0.0f;
		btChr.MemBuffSt.ResiBlind = 0.0f;
		btChr.MemBuffSt.Immune = false;

		// 아레나는 턴에 따라 공격력 비율을 추가 해줌.
		if(CBattleManager.Get.MemBattleType == eBattleType.Arena)
		{
			// In the arena, AtkPer starts from Dam_ArenaStart plus one Dam_ArenaTurnAdd for each
			// turn after the first. Turn 1 uses the start value alone, and turn 3 adds two steps.
			// Formation bonuses and buffs then add on top of this.
			btChr.MemBuffSt.AtkPer = Common.Define.Dam_ArenaStart + (Common.Define.Dam_ArenaTurnAdd * (CBattleManager.Get.MemNowTurn - 1));
		}
	}

    /// <summary>
    /// Adds equipment stats from an array indexed by eItemStat up to eEnd, so the array needs at
    /// least eEnd entries.
    /// </summary>
    private void ItemAddSt(CBattleChr btChr_)
    {
        float[] itemStatValue = CSingleton<CItemInventoryDataMgr>.GetInst.SoliderEquipItemStatValue(btChr_.MemPkID);

        for (int i = 0; (int)eItemStat.eEnd > i; ++i)
        {
            switch ((eItemStat)i)
            {
                case eItemStat.eAttack:
                    btChr_.MemBuffSt.Atk += itemStatValue[i];
                    break;
                case eItemStat.eDefance:
                    btChr_.MemBuffSt.Def += itemStatValue[i];
                    break;
                case eItemStat.eHeath:
                    btChr_.MemBuffSt.Hp += itemStatValue[i];
                    break;
                case eItemStat.eAccuracy:
                    // Accuracy, critical, flee and counter are multiplied by 100, so an item value
                    // of 0.05 becomes 5.0 in MemBuffSt. The other stats are added unchanged.
                    btChr_.MemBuffSt.Acc += itemStatValue[i] * 100.0f;
                    break;
                case eItemStat.eCritical:
                    btChr_.MemBuffSt.Cri += itemStatValue[i] * 100.0f;
                    break;
                case eItemStat.eCriticaldamage:
                    btChr_.MemBuffSt.CriDam += itemStatValue[i];
                    break;
                case eItemStat.eFlee:
                    btChr_.MemBuffSt.Flee += itemStatValue[i] * 100.0f;
                    break;
                case eItemStat.eCounter:
                    btChr_.MemBuffSt.Counter += itemStatValue[i] * 100.0f;
                    break;
                case eItemStat.eBlindresist:
                    btChr_.MemBuffSt.ResiBlind += itemStatValue[i];
                    break;
                case eItemStat.eFrostresist:
                    btChr_.MemBuffSt.ResiFrostbite += itemStatValue[i];
                    break;
                case eItemStat.eBurnsresist:
                    btChr_.MemBuffSt.ResiBurn += itemStatValue[i];
                    break;
                case eItemStat.eSilenceresist:
                    btChr_.MemBuffSt.ResiSilence += itemStatValue[i];
                    break;
                case eItemStat.eRestrictionresist:
                    btChr_.MemBuffSt.ResiBind += itemStatValue[i];
                    break;
                case eItemStat.eBleedresist:
                    btChr_.MemBuffSt.ResiBleed += itemStatValue[i];
                    break;
                case eItemStat.eStunresist:
                    btChr_.MemBuffSt.ResiStun += itemStatValue[i];
                    break;
                case eItemStat.ePoisionresist:
                    btChr_.MemBuffSt.ResiPoison += itemStatValue[i];
                    break;
                case eItemStat.eFearresist:
                    btChr_.MemBuffSt.ResiFear += itemStatValue[i];
                    break;
                // eAllresist adds the same amount to all nine resist fields.
                case eItemStat.eAllresist:
                    btChr_.MemBuffSt.ResiBleed += itemStatValue[i];
                    btChr_.MemBuffSt.ResiPoison += itemStatValue[i];
                    btChr_.MemBuffSt.ResiStun += itemStatValue[i];
                    btChr_.MemBuffSt.ResiBind += itemStatValue[i];
                    btChr_.MemBuffSt.ResiSilence += itemStatValue[i];
                    btChr_.MemBuffSt.ResiFear += itemStatValue[i];
                    btChr_.MemBuffSt.ResiBurn += itemStatValue[i];
                    btChr_.MemBuffSt.ResiFrostbite += itemStatValue[i];
                    btChr_.MemBuffSt.ResiBlind += itemStatValue[i];
                    break;
                default: break;
            }
        }
    }

    /// <summary>
    /// Arena version of ItemAddSt for the opponent's soldiers, using the stat arrays carried in the
    /// match data. Only soldiers present in MemCharData are touched.
    /// </summary>
    private void ItemAddSt_ArenaEnemy()
    {
        // 아레나 퀘스트는 적팀 Stat에 아이템 Stat 추가
        if (eBattleType.Arena == CBattleManager.Get.MemBattleType)
        {
            CArenaMatchData duelData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
            if (null != duelData)
            {
                foreach (CServerMatchSoldierData data in duelData.DuelUserSoldier)
                {
                    if (true == CCharMngr.Get.MemCharData.ContainsKey(data.SoldierPK))
                    {
                        CBattleChr btChr = CCharMngr.Get.MemCharData[data.SoldierPK];

                        // The mapping and the ×100 scaling are the same as in ItemAddSt, so the
                        // three enemy helpers and ItemAddSt must change together.
                        float[] itemStatValue = data.ItemState;

                        for (int i = 0; (int)eItemStat.eEnd > i; ++i)
                        {
                            switch ((eItemStat)i)
                            {
                                case eItemStat.eAttack:
                                    btChr.MemBuffSt.Atk += itemStatValue[i];
                                    break;
                                case eItemStat.eDefance:
                                    btChr.MemBuffSt.Def += itemStatValue[i];
                                    break;
                                case eItemStat.eHeath:
                                    btChr.MemBuffSt.Hp += itemStatValue[i];
                                    break;
                                case eItemStat.eAccuracy:
									btChr.MemBuffSt.Acc += itemStatValue[i] * 100.0f;
                                    break;
                                case eItemStat.eCritical:
									btChr.MemBuffSt.Cri += itemStatValue[i] * 100.0f;
                                    break;
                                case eItemStat.eCriticaldamage:
                                    btChr.MemBuffSt.CriDam += itemStatValue[i];
                                    break;
                                case eItemStat.eFlee:
									btChr.MemBuffSt.Flee += itemStatValue[i] * 100.0f;
                                    break;
                                case eItemStat.eCounter:
									btChr.MemBuffSt.Counter += itemStatValue[i] * 100.0f;
                                    break;
                                case eItemStat.eBlindresist:
                                    btChr.MemBuffSt.ResiBlind += itemStatValue[i];
                                    break;
                                case eItemStat.eFrostresist:
                                    btChr.MemBuffSt.ResiFrostbite += itemStatValue[i];
                                    break;
                                case eItemStat.eBurnsresist:
                                    btChr.MemBuffSt.ResiBurn += itemStatValue[i];
                                    break;
                                case eItemStat.eSilenceresist:
                                    btChr.MemBuffSt.ResiSilence += itemStatValue[i];
                                    break;
                                case eItemStat.eRestrictionresist:
                                    btChr.MemBuffSt.ResiBind += itemStatValue[i];
                                    break;
                                case eItemStat.eBleedresist:
                                    btChr.MemBuffSt.ResiBleed += itemStatValue[i];
                                    break;
                                case eItemStat.eStunresist:
                                    btChr.MemBuffSt.ResiStun += itemStatValue[i];
                                    break;
                                case eItemStat.ePoisionresist:
                                    btChr.MemBuffSt.ResiPoison += itemStatValue[i];
                                    break;
                                case eItemStat.eFearresist:
                                    btChr.MemBuffSt.ResiFear += itemStatValue[i];
                                    break;
                                case eItemStat.eAllresist:
                                    btChr.MemBuffSt.ResiBleed += itemStatValue[i];
                                    btChr.MemBuffSt.ResiPoison += itemStatValue[i];
                                    btChr.MemBuffSt.ResiStun += itemStatValue[i];
                                    btChr.MemBuffSt.ResiBind += itemStatValue[i];
                                    btChr.MemBuffSt.ResiSilence += itemStatValue[i];
                                    btChr.MemBuffSt.ResiFear += itemStatValue[i];
                                    btChr.MemBuffSt.ResiBurn += itemStatValue[i];
                                    btChr.MemBuffSt.ResiFrostbite += itemStatValue[i];
                                    btChr.MemBuffSt.ResiBlind += itemStatValue[i];
                                    break;
                                default: break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Warfare version: walks the 9 cells of row 0 of the defence player's grid, skipping null
    /// cells and PKs not in MemCharData.
    /// </summary>
    private void ItemAddSt_WarfareEnemy()
    {
        // 모랄전 퀘스트는 적팀 Stat에 아이템 Stat 추가
        if (eBattleType.Warfare == CBattleManager.Get.MemBattleType)
        {
            for (int i = 0; i < 9; ++i)
            {
                CServerMatchSoldierData data = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, i];
                if (null != data && true == CCharMngr.Get.MemCharData.ContainsKey(data.SoldierPK))
                {
                    CBattleChr btChr = CCharMngr.Get.MemCharData[data.SoldierPK];

                    float[] itemStatValue = data.ItemState;

                    for (int j = 0; (int)eItemStat.eEnd > j; ++j)
                    {
                        switch ((eItemStat)j)
                        {
                            case eItemStat.eAttack:
                                btChr.MemBuffSt.Atk += itemStatValue[j];
                                break;
                            case eItemStat.eDefance:
                                btChr.MemBuffSt.Def += itemStatValue[j];
                                break;
                            case eItemStat.eHeath:
                                btChr.MemBuffSt.Hp += itemStatValue[j];
                                break;
                            case eItemStat.eAccuracy:
								btChr.MemBuffSt.Acc += itemStatValue[j] * 100.0f;
                                break;
                            case eItemStat.eCritical:
								btChr.MemBuffSt.Cri += itemStatValue[j] * 100.0f;
                                break;
                            case eItemStat.eCriticaldamage:
                                btChr.MemBuffSt.CriDam += itemStatValue[j];
                                break;
                            case eItemStat.eFlee:
								btChr.MemBuffSt.Flee += itemStatValue[j] * 100.0f;
                                break;
                            case eItemStat.eCounter:
								btChr.MemBuffSt.Counter += itemStatValue[j] * 100.0f;
                                break;
                            case eItemStat.eBlindresist:
                                btChr.MemBuffSt.ResiBlind += itemStatValue[j];
                                break;
                            case eItemStat.eFrostresist:
                                btChr.MemBuffSt.ResiFrostbite += itemStatValue[j];
                                break;
                            case eItemStat.eBurnsresist:
                                btChr.MemBuffSt.ResiBurn += itemStatValue[j];
                                break;
                            case eItemStat.eSilenceresist:
                                btChr.MemBuffSt.ResiSilence += itemStatValue[j];
                                break;
                            case eItemStat.eRestrictionresist:
                                btChr.MemBuffSt.ResiBind += itemStatValue[j];
                                break;
                            case eItemStat.eBleedresist:
                                btChr.MemBuffSt.ResiBleed += itemStatValue[j];
                                break;
                            case eItemStat.eStunresist:
                                btChr.MemBuffSt.ResiStun += itemStatValue[j];
                                break;
                            case eItemStat.ePoisionresist:
                                btChr.MemBuffSt.ResiPoison += itemStatValue[j];
                                break;
                            case eItemStat.eFearresist:
                                btChr.MemBuffSt.ResiFear += itemStatValue[j];
                                break;
                            case eItemStat.eAllresist:
                                btChr.MemBuffSt.ResiBleed += itemStatValue[j];
                                btChr.MemBuffSt.ResiPoison += itemStatValue[j];
                                btChr.MemBuffSt.ResiStun += itemStatValue[j];
                                btChr.MemBuffSt.ResiBind += itemStatValue[j];
                                btChr.MemBuffSt.ResiSilence += itemStatValue[j];
                                btChr.MemBuffSt.ResiFear += itemStatValue[j];
                                btChr.MemBuffSt.ResiBurn += itemStatValue[j];
                                btChr.MemBuffSt.ResiFrostbite += itemStatValue[j];
                                btChr.MemBuffSt.ResiBlind += itemStatValue[j];
                                break;
                            default: break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Guild-battle version for the defence soldiers.
    /// </summary>
    private void ItemAddSt_GuildEnemy()
    {
        if(CBattleManager.Get.MemBattleType == eBattleType.GuildBattle)
        {
			foreach (CGuildBattleSoldierInfo member in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
			{
                // Each defence soldier's PK is indexed directly with no ContainsKey check, so
                // every listed PK must be a key in MemCharData.
                CBattleChr btChr = CCharMngr.Get.MemCharData[member.PK];

                float[] itemStatValue = member.ItemState;

                for (int j = 0; (int)eItemStat.eEnd > j; ++j)
                {
                    switch ((eItemStat)j)
                    {
                        case eItemStat.eAttack:
                            btChr.MemBuffSt.Atk += itemStatValue[j];
                            break;
                        case eItemStat.eDefance:
                            btChr.MemBuffSt.Def += itemStatValue[j];
                            break;
                        case eItemStat.eHeath:
                            btChr.MemBuffSt.Hp += itemStatValue[j];
                            break;
                        case eItemStat.eAccuracy:
                            btChr.MemBuffSt.Acc += itemStatValue[j] * 100.0f;
                            break;
                        case eItemStat.eCritical:
                            btChr.MemBuffSt.Cri += itemStatValue[j] * 100.0f;
                            break;
                        case eItemStat.eCriticaldamage:
                            btChr.MemBuffSt.CriDam += itemStatValue[j];
                            break;
                        case eItemStat.eFlee:
                            btChr.MemBuffSt.Flee += itemStatValue[j] * 100.0f;
                            break;
                        case eItemStat.eCounter:
                            btChr.MemBuffSt.Counter += itemStatValue[j] * 100.0f;
                            break;
                        case eItemStat.eBlindresist:
                            btChr.MemBuffSt.ResiBlind += itemStatValue[j];
                            break;
                        case eItemStat.eFrostresist:
                            btChr.MemBuffSt.ResiFrostbite += itemStatValue[j];
                            break;
                        case eItemStat.eBurnsresist:
                            btChr.MemBuffSt.ResiBurn += itemStatValue[j];
                            break;
                        case eItemStat.eSilenceresist:
                            btChr.MemBuffSt.ResiSilence += itemStatValue[j];
                            break;
                        case eItemStat.eRestrictionresist:
                            btChr.MemBuffSt.ResiBind += itemStatValue[j];
                            break;
                        case eItemStat.eBleedresist:
                            btChr.MemBuffSt.ResiBleed += itemStatValue[j];
                            break;
                        case eItemStat.eStunresist:
                            btChr.MemBuffSt.ResiStun += itemStatValue[j];
                            break;
                        case eItemStat.ePoisionresist:
                            btChr.MemBuffSt.ResiPoison += itemStatValue[j];
                            break;
                        case eItemStat.eFearresist:
                            btChr.MemBuffSt.ResiFear += itemStatValue[j];
                            break;
                        case eItemStat.eAllresist:
                            btChr.MemBuffSt.ResiBleed += itemStatValue[j];
                            btChr.MemBuffSt.ResiPoison += itemStatValue[j];
                            btChr.MemBuffSt.ResiStun += itemStatValue[j];
                            btChr.MemBuffSt.ResiBind += itemStatValue[j];
                            btChr.MemBuffSt.ResiSilence += itemStatValue[j];
                            btChr.MemBuffSt.ResiFear += itemStatValue[j];
                            btChr.MemBuffSt.ResiBurn += itemStatValue[j];
                            btChr.MemBuffSt.ResiFrostbite += itemStatValue[j];
                            btChr.MemBuffSt.ResiBlind += itemStatValue[j];
                            break;
                        default: break;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Adds formation bonuses to the multiplier fields. Allies use their own selected tab and
    /// level. Enemies read theirs from arena, warfare or guild-battle data.
    /// </summary>
    private void FormationAddSt(CBattleChr btChr_)
    {
        Common.eFormationTab tab = Common.eFormationTab.Attack;
        int iFormationLevel = -1;


        if (eTeamType.Ally == btChr_.MemBattleInfo.AllyType)
        {
            // Allies take the tab of the dungeon's chosen formation slot and the level stored for
            // that tab.
            tab = CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(CSingleton<DungeonDataMgr>.GetInst.FormationSlot);
            iFormationLevel = (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)tab];
        }
        else
        {
            if(eBattleType.Arena == CBattleManager.Get.MemBattleType)
            {
                CArenaMatchData pData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
                tab = pData.FormationTap;
                iFormationLevel = pData.FormationLevel;
            }
            if(eBattleType.Warfare == CBattleManager.Get.MemBattleType)
            {
                // Warfare and guild data store the formation type starting at 1, so subtracting 1
                // gives the tab index; a stored 0 becomes -1 and is caught below.
                tab = (eFormationTab)CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.FormationType - 1;
                iFormationLevel = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.FormationLevel;
            }
			if(eBattleType.GuildBattle == CBattleManager.Get.MemBattleType)
			{
				tab = (eFormationTab)CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.board_type - 1;
				iFormationLevel = CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.board_Level;
			}
        }

		//레벨이 설정이 되있어 하지만 진열 튜토리얼을 건너뛰는 유져들이 있지.
		//그러다가 워페어를 하면 팅겨.
		//그래서 여기서 걸러줘
		if(iFormationLevel == -1)
		{
			// Level -1 remains for enemies outside arena, warfare and guild battles, and for unset
			// data, so those characters get no formation bonus.
			return;
		}

		//위와 같이 아무것도 정해져있지 않다
		if(0 > (int)tab)
		{
			return;
		}

		// 3줄 중 몇번째 줄인가.
		int nLine = btChr_.MemBattleInfo.FormationPos / 3;
		// 수직열
		int nVLine = btChr_.MemBattleInfo.FormationPos % 3;
        // The position is read on a 3×3 grid: row = pos / 3 and column = pos % 3. Example: pos 7
        // is row 2, column 1. Slot 0 holds the main bonus; the other two slots are indexed by
        // eTeamPosType values.
        float[][] fBonus = new float[3][];

        fBonus[0] = CSingleton<CSoldierDataManager>.GetInst.GetMainFormationBonus(tab, iFormationLevel);
        fBonus[(int)eTeamPosType.eTeamVerticalPos] = CSingleton<CSoldierDataManager>.GetInst.GetFormationVBonus(tab, iFormationLevel);
        fBonus[(int)eTeamPosType.eTeamHorizenPos] = CSingleton<CSoldierDataManager>.GetInst.GetFormationHBonus(tab, iFormationLevel);

        for (int i = 0; 3 > i; ++i)
        {
            if(eTeamType.Ally == btChr_.MemBattleInfo.AllyType)
            {
                // The main bonus always applies. The vertical slot needs the bingo count of the
                // character's row to reach 3, and the horizontal slot needs the count of its
                // column. Allies read MemBingoRow/Col and enemies read MemEnmyBingoRow/Col.
                if (i == (int)eTeamPosType.eTeamVerticalPos && 3 > CBattleManager.Get.MemBingoRow[nLine])
                    continue;
                else if (i == (int)eTeamPosType.eTeamHorizenPos && 3 > CBattleManager.Get.MemBingoCol[nVLine])
                    continue;
            }
            
            if(eTeamType.Enemy == btChr_.MemBattleInfo.AllyType)
            {
                if (i == (int)eTeamPosType.eTeamVerticalPos && 3 > CBattleManager.Get.MemEnmyBingoRow[nLine])
                    continue;
                else if (i == (int)eTeamPosType.eTeamHorizenPos && 3 > CBattleManager.Get.MemEnmyBingoCol[nVLine])
                    continue;
            }

            // Bonus values are percentages: 10 adds 0.10 to the multiplier. eAttackDefance adds
            // the same amount to both AtkPer and DefPer.
            for (int j = 0; (int)eStat.eMax > j; ++j)
            {
                switch ((eStat)j)
                {
                    case eStat.eCounter:
						btChr_.MemBuffSt.CounterPer += fBonus[i][j] / 100.0f;
                        break;
                    case eStat.eAttack:
						btChr_.MemBuffSt.AtkPer += fBonus[i][j] / 100.0f;
                        break;
                    case eStat.eDefance:
						btChr_.MemBuffSt.DefPer += fBonus[i][j] / 100.0f;
                        break;
                    case eStat.eFlee:
						btChr_.MemBuffSt.FleePer += fBonus[i][j] / 100.0f;
                        break;
                    case eStat.eHeath:
						btChr_.MemBuffSt.HpPer += fBonus[i][j] / 100.0f;
                        break;
                    case eStat.eCritical:
						btChr_.MemBuffSt.CriPer += fBonus[i][j] / 100.0f;
                        break;
                    case eStat.eAttackDefance:
						btChr_.MemBuffSt.DefPer += fBonus[i][j] / 100.0f;
						btChr_.MemBuffSt.AtkPer += fBonus[i][j] / 100.0f;
                        break;
                    case eStat.eAccuracy:
						btChr_.MemBuffSt.AccPer += fBonus[i][j] / 100.0f;
                        break;
                    case eStat.eResist:
						btChr_.MemBuffSt.ResistPer += fBonus[i][j] / 100.0f;
                        break;
                    default: break;
                }
            }
        }
    }

    /// <summary>
    /// Creates the looping effect for a buff once per buff id per character and stores it in
    /// DebuffEfc. Later calls find the stored object and do nothing, so the per-frame calls from
    /// UpdateStat create it only once. A buff id with no data or no prefab gets no effect, and the
    /// load is tried again on the next frame.
    /// </summary>
    private void SetBuffEffect(CBattleChr btChr_, uint buffID_)
    {
        CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buffID_);

        if (null != pBaseData)
        {
            if (eBuffEffectType.eLoop == pBaseData.EffectType)
            {
                if (null == btChr_.MemBuffSt.DebuffEfc[buffID_])
                {
                    UnityEngine.Object preb = null;

                    // Enemy characters first try a prefab whose name ends in "_e" and fall back to
                    // the plain name.
                    if (eTeamType.Enemy == btChr_.MemBattleInfo.AllyType)
                        preb = Resources.Load("Effect/03. Common/" + pBaseData.EffectName + "_e");
                    
					if (null == preb)
						preb = Resources.Load("Effect/03. Common/" + pBaseData.EffectName);

					if (null != preb)
                    {
                        btChr_.MemBuffSt.DebuffEfc[buffID_] = GameObject.Instantiate(preb) as GameObject;
                        // The effect is parented to the dummy named by CreatePostion with an
                        // identity local transform, so it follows that point on the character.
                        btChr_.MemBuffSt.DebuffEfc[buffID_].transform.parent = btChr_.MemDummylst[pBaseData.CreatePostion].transform;
						btChr_.MemBuffSt.DebuffEfc[buffID_].transform.localScale = Vector3.one;
						btChr_.MemBuffSt.DebuffEfc[buffID_].transform.localPosition = Vector3.zero;
						btChr_.MemBuffSt.DebuffEfc[buffID_].transform.localRotation = Quaternion.identity;
                    }
                }
            }
        }
    }

	/// <summary>
	/// Spawns a one-shot passive prefab under btChr_'s "Dummy_R" dummy and destroys it after 5
	/// seconds. A CBattleBuffEffect component in the prefab receives the attacker and target.
	/// </summary>
	private void SetStartPasivEffect(CBattleChr btChr_, CBattleChr bTar_, string efcName_)
	{
		UnityEngine.Object preb = Resources.Load("Effect/03. Common/" + efcName_);

		if (null != preb)
        {
			GameObject preGO = GameObject.Instantiate(preb) as GameObject;
			preGO.transform.parent = btChr_.MemDummylst["Dummy_R"].transform;
			preGO.transform.localScale = Vector3.one;
			preGO.transform.localPosition = Vector3.zero;
			preGO.transform.localRotation = Quaternion.identity;
			GameObject.Destroy(preGO, 5.0f);

			CBattleBuffEffect effect = preGO.transform.GetComponentInChildren<CBattleBuffEffect>();
			if(null != effect)
			{
				effect.MemAtker = btChr_;
				effect.MemTarget = bTar_;
			}

			// MemLastBuffHit is set only when a target is given, which is the countEfc_ false path
			// of AddBuff.
			if(null != bTar_ )
			{
				btChr_.MemLastBuffHit = true;
			}
        }
	}

    /// <summary>
    /// Plays a one-shot start effect, with the same "_e" fallback for enemies, and destroys it
    /// after 5 seconds. Buff data must exist for buffID_, because EffectType is read without a null
    /// test.
    /// </summary>
    private void SetStartBuffEffect(CBattleChr btChr_, uint buffID_)
    {
        CBuffBase pBaseData = COtherXMLParser.GetInst.GetBuffBaseData(buffID_);
		// Looping buff types get nothing here; SetBuffEffect creates and keeps their effect while
		// the entry lasts.
		if(eBuffEffectType.eLoop != pBaseData.EffectType)
		{
            UnityEngine.Object preb = null;

            if (eTeamType.Enemy == btChr_.MemBattleInfo.AllyType)
                preb = Resources.Load("Effect/03. Common/" + pBaseData.EffectName + "_e");

            if (null == preb)
                preb = Resources.Load("Effect/03. Common/" + pBaseData.EffectName);

			if (null != preb)
            {
                GameObject preGO = GameObject.Instantiate(preb) as GameObject;
                preGO.transform.parent = btChr_.MemDummylst[pBaseData.CreatePostion].transform;
				preGO.transform.localScale = Vector3.one;
				preGO.transform.localPosition = Vector3.zero;
				preGO.transform.localRotation = Quaternion.identity;
                GameObject.Destroy(preGO, 5.0f);
            }
        }
    }

    /// <summary>
    /// Applies one entry to MemBuffSt, which InitBuffSt reset earlier in this pass. Rate buffs
    /// store ten-thousandths and add BuffValue/10000 to a Per field (2500 gives +0.25). CRIDAM uses
    /// /100, and flat buffs add BuffValue directly. Returns false only for BUFF_BELEVAL, after that
    /// entry removes itself.
    /// </summary>
    private bool SetBuffStat(CBattleChr btChr_, BuffBase buff_)
    {
        switch (buff_.MemID)
        {
            case (uint)eBuffList.BUFF_STUN:	// 스턴
                // This runs on every rebuild while the stun entry exists, so Action stays false
                // and Tired is set again each frame until UpdateTurn or CleanDeBuff releases it.
                btChr_.MemBuffSt.Action = false;
                btChr_.SetAnimationState(AniState.Tired);
                break;
            case (uint)eBuffList.BUFF_BIND:	// 속박
                btChr_.MemBuffSt.NearAtk = false;
                break;
            case (uint)eBuffList.BUFF_FEAR:	// 공포
			case (uint)eBuffList.BUFF_AWAKENFEAR:// 각성공포
                btChr_.MemBuffSt.SkillAttack = false;
                break;
			case (uint)eBuffList.BUFF_TERROR: // 전율
			case (uint)eBuffList.BUFF_AWAKENTERROR: // 각성전율
				// TERROR, IRREGULARITY and SIRENCRI use fixed amounts (0.5, 0.5 and 0.3) that do
				// not depend on BuffValue.
				btChr_.MemBuffSt.AtkPer -= 0.5f;
                break;
			case (uint)eBuffList.BUFF_SILENCE: // 침묵
			case (uint)eBuffList.BUFF_AWAKENSILENCE: // 각성침묵
                btChr_.MemBuffSt.NormalAtk = false;
                break;
            case (uint)eBuffList.BUFF_ATK_DOWN: // 공격력 감소
                // ATK_DOWN and DEF_DOWN subtract from the multiplier. Example: DefPer 1.0 with
                // BuffValue 3000 becomes 0.7, and stacked entries keep subtracting.
                btChr_.MemBuffSt.AtkPer -= buff_.BuffValue / 10000.0f;
                break;
            case (uint)eBuffList.BUFF_DEF_DOWN: // 방어력 감소
                btChr_.MemBuffSt.DefPer -= buff_.BuffValue / 10000.0f;
                break;
			case (uint)eBuffList.BUFF_IRREGULARITY: // 불규칙
				btChr_.MemBuffSt.FleePer -= 0.5f;
				btChr_.MemBuffSt.AccPer -= 0.5f;
			break;
            case (uint)eBuffList.BUFF_FLEE_DOWN: // 회피율 감소
                btChr_.MemBuffSt.Flee -= buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_ACC_DOWN: // 명중률 감소
                btChr_.MemBuffSt.Acc -= buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_ATK_UP: // 공격력 상승
                btChr_.MemBuffSt.Atk += buff_.BuffValue;
                break;
			case (uint)eBuffList.BUFF_AWAKENATKUP: // 각성공격력 상승
            case (uint)eBuffList.BUFF_ATK_UP2: // 공격력 상승
				btChr_.MemBuffSt.AtkPer += buff_.BuffValue / 10000.0f;
                break;
            case (uint)eBuffList.BUFF_DEF_UP: // 방어력 상승
                btChr_.MemBuffSt.Def += buff_.BuffValue;
                break;
			case (uint)eBuffList.BUFF_AWAKENDEF_UP: // 방어력 상승
            case (uint)eBuffList.BUFF_DEF_UP2: // 방어력 상승
				btChr_.MemBuffSt.DefPer += buff_.BuffValue / 10000.0f;
                break;
            case (uint)eBuffList.BUFF_FLEE_UP: // 회피율 상승
                btChr_.MemBuffSt.Flee += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_ACC_UP: // 명중률 상승
                btChr_.MemBuffSt.Acc += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_CRI_UP: // 크리티컬 상승
                btChr_.MemBuffSt.Cri += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_CRIDAM_UP: // 크리티컬 데미지 상승
                // Critical damage uses hundredths, not ten-thousandths: BuffValue 50 adds 0.5.
                btChr_.MemBuffSt.CriDam += buff_.BuffValue / 100.0f;
                break;
            case (uint)eBuffList.BUFF_COUNTER_UP: // 반격 상승
                btChr_.MemBuffSt.Counter += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_SPEAR: // 방어구 관통
				// SPEAR adds BuffPercent, not BuffValue, to SpearPer. PenetrateSerID rolls 0–9999
				// against that sum.
				btChr_.MemBuffSt.SpearPer += buff_.BuffPercent;
                break;
            case (uint)eBuffList.BUFF_DEF_SPEAR:// 방어구 감소
                btChr_.MemBuffSt.DefSpear += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_HEAL: // 치유량 
                btChr_.MemBuffSt.Heal += buff_.BuffValue / 10000.0f ;
                break;
            case (uint)eBuffList.BUFF_HELED: // 힐 받는 량
                btChr_.MemBuffSt.Healed += buff_.BuffValue / 10000.0f;
                break;
			case (uint)eBuffList.BUFF_BELEVAL: // 베렝엘 최대 체력 비율로 회복 후 종료
				{
					// Heals once by a share of max HP, capped at max HP. Example: MaxHp 5000 and
					// BuffValue 1000 heal 500. The entry then moves to the ended list, and false
					// tells UpdateStat to stop enumerating.
					float fAmount = btChr_.MemChrStatus.MemMaxHp * (buff_.BuffValue / 10000.0f);
					btChr_.MemChrStatus.MemHp += fAmount;
					if (btChr_.MemChrStatus.MemMaxHp < btChr_.MemChrStatus.MemHp)
						btChr_.MemChrStatus.MemHp = btChr_.MemChrStatus.MemMaxHp;
					btChr_.MemChrStatus.MemOldHp = btChr_.MemChrStatus.MemHp;
					btChr_.MemBattleInfo.ReserveDead = false;
					CBattleUIManager.GetInstance.CreateDamage(btChr_.MemDummylst["Dummy_ID"].transform, ((int)fAmount).ToString(), (int)eShowDamageType.Damage_BlueNum);
					btChr_.MemBuffList.Remove(buff_);
					btChr_.MemEndBuffList.Add(buff_);
					return false;
				}
            case (uint)eBuffList.BUFF_SMALL_SHIELD:	// 보호막 작은거
            case (uint)eBuffList.BUFF_MIDDLE_SHIELD:	// 보호막 중간거
            case (uint)eBuffList.BUFF_FIXED_DAMAGE:	// 보호막 고정
                // The shield bar fill is Shield / MaxShield. Example: 300 left of 600 shows half.
                // This path needs MemHpBar and its shield objects.
                if(0 < btChr_.MemBuffSt.Shield)
                {
                    btChr_.MemHpBar.MemShieldBack.SetActive(true);
                    btChr_.MemHpBar.MemShield.fillAmount = btChr_.MemBuffSt.Shield / btChr_.MemBuffSt.MaxShield;
                }
                else
                    btChr_.MemHpBar.MemShieldBack.SetActive(false);
                break;
            case (uint)eBuffList.BUFF_ATTRRESIST: // 모든 상태 이상 저항
                btChr_.MemBuffSt.ResiBleed += buff_.BuffValue;
                btChr_.MemBuffSt.ResiPoison += buff_.BuffValue;
                btChr_.MemBuffSt.ResiStun += buff_.BuffValue;
                btChr_.MemBuffSt.ResiBind += buff_.BuffValue;
                btChr_.MemBuffSt.ResiSilence += buff_.BuffValue;
                btChr_.MemBuffSt.ResiFear += buff_.BuffValue;
				btChr_.MemBuffSt.ResiBurn += buff_.BuffValue;
				btChr_.MemBuffSt.ResiFrostbite += buff_.BuffValue;
				btChr_.MemBuffSt.ResiBlind += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_BLEED_RESIST: // 출혈 저항
                btChr_.MemBuffSt.ResiBleed += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_POISON_RESIST: // 중독 저항
                btChr_.MemBuffSt.ResiPoison += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_STUN_RESIST: // 스턴 저항
                btChr_.MemBuffSt.ResiStun += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_BIND_RESIST: // 속박 저항
                btChr_.MemBuffSt.ResiBind += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_CONFUSION_RESIST: // 침묵 저항
                btChr_.MemBuffSt.ResiSilence += buff_.BuffValue;
                break;
            case (uint)eBuffList.BUFF_FEAR_RESIST: // 공포 저항
                btChr_.MemBuffSt.ResiFear += buff_.BuffValue;
                break;
			case (uint)eBuffList.BUFF_BURN_RESIST: // 화상저항
				btChr_.MemBuffSt.ResiBurn += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_FROSTBITE_RESIST: // 동상저항
				btChr_.MemBuffSt.ResiFrostbite += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_BLIND_RESIST: // 실명저항
				btChr_.MemBuffSt.ResiBlind += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_REGIFUN: // 레지펀
				btChr_.MemBuffSt.Atk += buff_.BuffValue;
				btChr_.MemBuffSt.Def += buff_.BuffValue;
				
				// 수치 확인
				Debug.Log("고정 buff_.BuffValue" + buff_.BuffValue);
				break;
			case (uint)eBuffList.BUFF_RYLANPERCE: // 릴랜퍼스
				btChr_.MemBuffSt.AtkPer += buff_.BuffValue / 10000.0f;
				btChr_.MemBuffSt.DefPer += buff_.BuffValue / 10000.0f;

				// 수치 확인
				Debug.Log("퍼 buff_.BuffValue" + buff_.BuffValue);
				break;
			case (uint)eBuffList.BUFF_REGICRI: // 레지크리
				btChr_.MemBuffSt.AtkPer += buff_.BuffValue / 10000.0f;
				btChr_.MemBuffSt.CriPer += buff_.BuffValue / 10000.0f;
				break;
			case (uint)eBuffList.BUFF_BELLCRI: // 벨제크리
				btChr_.MemBuffSt.AtkPer += buff_.BuffValue / 10000.0f;
				btChr_.MemBuffSt.CriPer += buff_.BuffValue / 10000.0f;
			break;
			case (uint)eBuffList.BUFF_SIRENCRI: // 시렌크리
				btChr_.MemBuffSt.DefPer -= 0.3f;
				btChr_.MemBuffSt.AtkPer += buff_.BuffValue / 10000.0f;
				break;
			case (uint)eBuffList.BUFF_BRIAR: // 브리아
				btChr_.MemBuffSt.Def += buff_.BuffValue;
				btChr_.MemBuffSt.Hp += buff_.BuffValue;
			break;
			case (uint)eBuffList.BUFF_MAXHPUP: // 포리어
				btChr_.MemBuffSt.DefPer += buff_.BuffValue / 10000.0f;
				btChr_.MemBuffSt.HpPer += buff_.BuffValue / 10000.0f;
				break;
			case (uint)eBuffList.BUFF_BLACKFLURIAR: // 블라크플루리아
				btChr_.MemBuffSt.Def += buff_.BuffValue;
				btChr_.MemBuffSt.Counter += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_BLUEBLURPOS: // 블루블루포스
				btChr_.MemBuffSt.DefPer += buff_.BuffValue / 10000.0f;
				btChr_.MemBuffSt.CounterPer += buff_.BuffValue / 10000.0f;
				break;
			case (uint)eBuffList.BUFF_MADIA: // 마디아
				// MADIA turns a share of max HP into flat attack. Example: MaxHp 10000 and
				// BuffValue 500 give +500 Atk.
				btChr_.MemBuffSt.Atk += btChr_.MemChrStatus.MemMaxHp * (buff_.BuffValue / 10000.0f);
				break;
			case (uint)eBuffList.BUFF_BELEVALPER: // 베렝엘
				// BELEVALPER does the same from the character's base defence.
				btChr_.MemBuffSt.Atk += btChr_.MemChrStatus.MemDef * (buff_.BuffValue / 10000.0f);
				break;
			case (uint)eBuffList.BUFF_BRIANDMG: // 브리안
				btChr_.MemBuffSt.Atk += buff_.BuffValue;
				btChr_.MemBuffSt.Acc += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_MISTYBLACK: // 미스티블랙
				btChr_.MemBuffSt.Flee += buff_.BuffValue;
				btChr_.MemBuffSt.Counter += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_REGIPART: // 레지파트
				btChr_.MemBuffSt.Atk += buff_.BuffValue;
				btChr_.MemBuffSt.Hp += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_ACCFLEE_UP: // 명중, 회피 상승
				btChr_.MemBuffSt.Acc += buff_.BuffValue;
				btChr_.MemBuffSt.Flee += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_MISTYARAIN: // 미스티아라인
				btChr_.MemBuffSt.AtkPer -= buff_.BuffValue / 10000.0f;
				btChr_.MemBuffSt.DefPer -= buff_.BuffValue / 10000.0f;
				break;
				
			case (uint)eBuffList.BUFF_REDREDCRI: // 레드레드크리
				btChr_.MemBuffSt.Cri += buff_.BuffValue;
				break;
			case (uint)eBuffList.BUFF_REDCRICRI: // 레드크리크리
				// REDCRICRI subtracts BuffValue/100 from CriDam, the opposite of CRIDAM_UP.
				btChr_.MemBuffSt.CriDam -= buff_.BuffValue / 100.0f;
				break;
			case (uint)eBuffList.BUFF_ARAINPROTECT: // 아라인
				btChr_.MemBuffSt.nearDefPer += buff_.BuffValue / 10000.0f;
				break;
			case (uint)eBuffList.BUFF_ARAINAVOID: // 아라인
				btChr_.MemBuffSt.farDefPer += buff_.BuffValue / 10000.0f;
				break;
			case (uint)eBuffList.BUFF_IMMUNEBLOCK:// 면역낫
				// Immune stays true only while this entry is in MemBuffList, because every rebuild
				// starts it at false.
				btChr_.MemBuffSt.Immune = true;
			break;
            default: break;
        }

        return true;
    }

    #region BattleStartBuff, Skill, Item TurnStartBuff

    /// <summary>
    /// Sorts each passive source by ActivationCondition at battle start. Battleaura adds a team
    /// aura through AddAura, and Battle adds a buff on the character itself.
    /// </summary>
    public void BattleStartBuff(long serID_)
    {
        uint iMercenaryID = CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemDataID;

		// A data id of 0 means no mercenary record to read, so nothing is applied.
		if( 0 == iMercenaryID )
		{
			return;
		}

        MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(iMercenaryID);
        uint iPasSkillKo = mercenaryData.MemPassiveSkill;
        CPasSkillData pasiveData = COtherXMLParser.GetInst.GetPasSkillData(iPasSkillKo);

        if (0 < iPasSkillKo)
        {
            switch (pasiveData.ActivationCondition)
            {
                case Common.eActivationCondition.Battleaura:	// 전투 특성
                    switch (pasiveData.Target)
                    {
                        case Common.eTarget.Enemy:	// 적
                            // For Enemy targets the aura goes to team index AllyType XOR
                            // eTeamType.Enemy. The result indexes the two-entry MemAura array, so
                            // it must be 0 or 1. My and Team targets both use the character's own
                            // team.
                            AddAura((uint)pasiveData.BuffCode, iPasSkillKo, serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType ^ Common.eTeamType.Enemy);
                            break;
                        case Common.eTarget.My:		// 아군(나)
                        case Common.eTarget.Team:	// 아군
                            AddAura((uint)pasiveData.BuffCode, iPasSkillKo, serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType);
                            break;
                        default: break;
                    }
                    break;
                case Common.eActivationCondition.Battle: // 전투 시작시
                    AddBuff(serID_, iPasSkillKo, serID_, string.Empty, false);
                    break;
                default: break;
            }
        }

		// The innate passive is applied for any battle object; engraved and item codes are applied
		// only for mercenaries.
		if (eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[serID_].MemBattleInfo.TypeBattleObj) return;


        // 각인코드
        List<uint> EquipSkillCode = CSingleton<CItemInventoryDataMgr>.GetInst.EquipSkillBookCode(serID_);

        foreach (uint uiSkillCode in EquipSkillCode)
        {
            CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(uiSkillCode); // 각인 패시브

            if (0 < uiSkillCode && null != passiveData)
            {
                switch (passiveData.ActivationCondition)
                {
                    case Common.eActivationCondition.Battleaura:	// 전투 특성
                        switch (passiveData.Target)
                        {
                            case Common.eTarget.Enemy:	// 적
                                AddAura((uint)passiveData.BuffCode, uiSkillCode, serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType ^ Common.eTeamType.Enemy);
                                break;
                            case Common.eTarget.My:		// 아군(나)
                            case Common.eTarget.Team:	// 아군
                                AddAura((uint)passiveData.BuffCode, uiSkillCode, serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType);
                                break;
                            default: break;
                        }
                        break;
                    case Common.eActivationCondition.Battle: // 전투 시작시
                        // Engraved Battle passives pass IconEffectName, so the passive prefab
                        // plays at battle start, while the innate passive above passes an empty
                        // string.
                        AddBuff(serID_, uiSkillCode, serID_, passiveData.IconEffectName, false);
                        break;
                    default: break;
                }
            }
        }

		if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_UPDATE))
		{
			if (eBattleType.Arena == CBattleManager.Get.MemBattleType)
			{
				CArenaMatchData duelData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
				if (null != duelData)
				{
					foreach (CServerMatchSoldierData data in duelData.DuelUserSoldier)
					{
						if (serID_ == data.SoldierPK)
						{
							// 각인코드
							for (int i = 0; 2 > i; ++i)
							{
								CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(data.ItemPasSkillCode[i]); // 각인 패시브
								if (0 < data.ItemPasSkillCode[i] && null != passiveData)
								{
									switch (passiveData.ActivationCondition)
									{
										case Common.eActivationCondition.Battleaura:	// 전투 특성
											switch (passiveData.Target)
											{
												case Common.eTarget.Enemy:	// 적
													Debug.Log("data.ItemPasSkillCode[i] = " + data.ItemPasSkillCode[i]);
													AddAura((uint)passiveData.BuffCode, data.ItemPasSkillCode[i], serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType ^ Common.eTeamType.Enemy);
													break;
												case Common.eTarget.My:		// 아군(나)
												case Common.eTarget.Team:	// 아군
													Debug.Log("data.ItemPasSkillCode[i] = " + data.ItemPasSkillCode[i]);
													AddAura((uint)passiveData.BuffCode, data.ItemPasSkillCode[i], serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType);
													break;
												default: break;
											}
											break;
										case Common.eActivationCondition.Battle: // 전투 시작시
											Debug.Log("data.ItemPasSkillCode[i] = " + data.ItemPasSkillCode[i]);
											AddBuff(serID_, data.ItemPasSkillCode[i], serID_, passiveData.IconEffectName, false);
											break;
										default: break;
									}
								}
							}
						}
					}
				}
			}

			if (eBattleType.Warfare == CBattleManager.Get.MemBattleType)
			{
				for (int j = 0; j < 9; ++j)
				{
					CServerMatchSoldierData data = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, j];
					if (null != data && true == CCharMngr.Get.MemCharData.ContainsKey(data.SoldierPK) && serID_ == data.SoldierPK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(data.ItemPasSkillCode[i]); // 각인 패시브
							if (0 < data.ItemPasSkillCode[i] && null != passiveData)
							{
								switch (passiveData.ActivationCondition)
								{
									case Common.eActivationCondition.Battleaura:	// 전투 특성
										switch (passiveData.Target)
										{
											case Common.eTarget.Enemy:	// 적
												AddAura((uint)passiveData.BuffCode, data.ItemPasSkillCode[i], serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType ^ Common.eTeamType.Enemy);
												break;
											case Common.eTarget.My:		// 아군(나)
											case Common.eTarget.Team:	// 아군
												AddAura((uint)passiveData.BuffCode, data.ItemPasSkillCode[i], serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType);
												break;
											default: break;
										}
										break;
									case Common.eActivationCondition.Battle: // 전투 시작시
										AddBuff(serID_, data.ItemPasSkillCode[i], serID_, passiveData.IconEffectName, false);
										break;
									default: break;
								}
							}
						}
					}
				}
			}
			if(eBattleType.GuildBattle == CBattleManager.Get.MemBattleType)
			{
				foreach (CGuildBattleSoldierInfo member in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
				{
					if (serID_ == member.PK)
					{
						// 각인코드
						for (int i = 0; 2 > i; ++i)
						{
							CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(member.ItemPasSkillCode[i]); // 각인 패시브
							if (0 < member.ItemPasSkillCode[i] && null != passiveData)
							{
								switch (passiveData.ActivationCondition)
								{
									case Common.eActivationCondition.Battleaura:	// 전투 특성
										switch (passiveData.Target)
										{
											case Common.eTarget.Enemy:	// 적
												AddAura((uint)passiveData.BuffCode, member.ItemPasSkillCode[i], serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType ^ Common.eTeamType.Enemy);
												break;
											case Common.eTarget.My:		// 아군(나)
											case Common.eTarget.Team:	// 아군
												AddAura((uint)passiveData.BuffCode, member.ItemPasSkillCode[i], serID_, CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType);
												break;
											default: break;
										}
										break;
									case Common.eActivationCondition.Battle: // 전투 시작시
										AddBuff(serID_, member.ItemPasSkillCode[i], serID_, passiveData.IconEffectName, false);
										break;
									default: break;
								}
							}
						}
					}
				}
			}
		}
    }

	/// <summary>
	/// Allied mercenaries receive every guild skill code as a passive through AddBuff, with its
	/// icon effect. Each code needs a passive record, because IconEffectName is read without a null
	/// test.
	/// </summary>
	public void GuildSkill(long serID_)
	{
		if (eTypeBattleObj.Mercenary != CCharMngr.Get.MemCharData[serID_].MemBattleInfo.TypeBattleObj) return;

        if (eTeamType.Ally == CCharMngr.Get.MemCharData[serID_].MemBattleInfo.AllyType)
        {
            List<uint> iSkill = CSingleton<CGuildManager>.GetInst.GetGuildSkillCode();
            foreach (uint uiSkillCode in iSkill)
            {
                CPasSkillData passiveData = COtherXMLParser.GetInst.GetPasSkillData(uiSkillCode);
                AddBuff(serID_, uiSkillCode, serID_, passiveData.IconEffectName, false);
            }
        }
	}

    /// <summary>
    /// Active-skill buff: the null effect string selects AddBuff's rank-row path. Non-mercenary
    /// receivers are skipped here and again inside AddBuff.
    /// </summary>
    public void SkillBuff(long serID_, uint skillCode_, long buffer_)
    {
		if (eTypeBattleObj.Mercenary == CCharMngr.Get.MemCharData[serID_].MemBattleInfo.TypeBattleObj)
		{
			CActSkillData skillData = COtherXMLParser.GetInst.GetActSkillData(skillCode_);
			AddBuff(serID_, skillCode_, buffer_, null, false);
		}
    }

    /// <summary>
    /// Same path as SkillBuff. Missing skill or mercenary data is logged, but AddBuff is still
    /// called.
    /// </summary>
    public void SkillDeBuff(long serID_, uint skillCode_, long buffer_)
    {
		if (eTypeBattleObj.Mercenary == CCharMngr.Get.MemCharData[serID_].MemBattleInfo.TypeBattleObj)
		{
			CActSkillData skillData = COtherXMLParser.GetInst.GetActSkillData(skillCode_);

            if(skillData == null)
            {
                CLog.LogError("skilldb = " + skillCode_);
            }

			MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemDataID);

            if(mercenaryData == null)
            {
                CLog.LogError("MemDataID = " + CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemDataID);
            }

			AddBuff(serID_, skillCode_, buffer_, null, false);
		}
    }
    #endregion

    /// <summary>
    /// Returns the PK of the character directly behind tarID_ in its team's grid when the
    /// attacker's penetration roll succeeds, and 0 otherwise. Each SPEAR entry rolls once against
    /// the summed SpearPer, so two entries give two chances.
    /// </summary>
    public long PenetrateSerID(long serID_, long tarID_)
    {
        if (CCharMngr.Get.MemCharData.ContainsKey(serID_))
        {
            foreach(BuffBase buff in CCharMngr.Get.MemCharData[serID_].MemBuffList)
            {
                switch(buff.MemID)
                {
                    case (uint)eBuffList.BUFF_SPEAR: // 방어구 관통
                        CPasSkillData pasSkillData = COtherXMLParser.GetInst.GetPasSkillData(buff.MemSkill_ID);
                        int iPenetrate = UnityEngine.Random.Range(0, 10000);
                        // The roll is 0–9999 against SpearPer, the sum of BuffPercent values from
                        // SetBuffStat, so 2500 succeeds on 2501 of 10000 rolls.
                        if (iPenetrate <= CCharMngr.Get.MemCharData[serID_].MemBuffSt.SpearPer)
                        {
                            // 뒷줄 위치
                            int nLine = CCharMngr.Get.MemCharData[tarID_].MemBattleInfo.FormationPos / CBattleManager.Get.MemFormationMax + 1;
                            // 수직열
                            int nVLine = CCharMngr.Get.MemCharData[tarID_].MemBattleInfo.FormationPos % CBattleManager.Get.MemFormationMax;

							// The row behind is pos / MemFormationMax + 1, in the same column.
							// Example: MemFormationMax 3 and pos 4 give row 2, column 1. A result
							// of row 3 is off the grid and is skipped.
							if(nLine < CBattleManager.Get.MemFormationMax)
							{
								long serID = CCharMngr.Get.MemFormationID[(int)CCharMngr.Get.MemCharData[tarID_].MemBattleInfo.AllyType][nLine, nVLine];

								// An empty cell (PK 0 or less) falls through to the next SPEAR
								// entry and finally to 0.
								if (0 < serID)
									return serID;
							}
                        }
                        break;
                    default: break;
                }
            }
        }

        return 0;
    }

}
