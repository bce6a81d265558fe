using System.Collections.Generic;
using Common;
using ServerNet.MsSql;
using ServerNet.Protocol.Tcp;

namespace Common
{
	/// <summary>
	/// A siege weapon the player owns: its unit code (base code plus rank), enchant and server pk.
	/// UnitID 0 means the weapon is not owned.
	/// </summary>
	public struct sTownUnit
	{
		public uint UnitID;
		public int Enchant;
		public long PkNum;
	}

	/// <summary>
	/// A siege weapon's stats at an enchant level.
	/// </summary>
	public struct sTownUnitStatus
	{
		public int UnitHP;
		public int UnitAtt;
		public int UnitDef;
	}
}

/// <summary>
/// The siege weapons: every attack (siege) and defence (garrison) unit of the data table by base
/// code, the ones the player owns (from the user data, kept up to date by the enchant and
/// upgrade answers) and the weapons placed in the attack and defence slots. A weapon id is the
/// 1-based place of its base code in MemAttUnitList / MemDefUnitList; a slot holds a weapon id,
/// 0 when empty.
/// </summary>
public class CTownUnitManager : CSingleton<CTownUnitManager>
{
	public List<uint> MemAttUnitList = new List<uint>();
	public List<uint> MemDefUnitList = new List<uint>();

	public int[] GetAttUnitSlot = new int[SLOT_COUNT];
	public int[] GetDefUnitSlot = new int[SLOT_COUNT];

	private const int SLOT_COUNT = 4;

	/// <summary>Owned weapons by weapon id.</summary>
	private Dictionary<int, sTownUnit> MemAttUnit = new Dictionary<int, sTownUnit>();
	private Dictionary<int, sTownUnit> MemDefUnit = new Dictionary<int, sTownUnit>();

	public void SetAttUnitList(List<CTblSiegeAtkWeapon> list_)
	{
		MemAttUnit.Clear();
		if (list_ == null) return;
		foreach (CTblSiegeAtkWeapon weapon in list_)
		{
			SetUnit(MemAttUnit, MemAttUnitList, weapon.siegeatkweapon_code, weapon.siegeatkweapon_pk, weapon.enchant, weapon.advance);
		}
	}

	public void SetDefUnitList(List<CTblSiegeDefWeapon> list_)
	{
		MemDefUnit.Clear();
		if (list_ == null) return;
		foreach (CTblSiegeDefWeapon weapon in list_)
		{
			SetUnit(MemDefUnit, MemDefUnitList, weapon.siegedefweapon_code, weapon.siegedefweapon_pk, weapon.enchant, weapon.advance);
		}
	}

	private static void SetUnit(Dictionary<int, sTownUnit> units_, List<uint> codes_, int id_, long pk_, int enchant_, int rank_)
	{
		if (id_ < 1 || id_ > codes_.Count) return;
		sTownUnit unit = new sTownUnit();
		unit.UnitID = codes_[id_ - 1] + (uint)rank_;
		unit.Enchant = enchant_;
		unit.PkNum = pk_;
		units_[id_] = unit;
	}

	public sTownUnit GetAttUnitData(int id_)
	{
		sTownUnit unit;
		MemAttUnit.TryGetValue(id_, out unit);
		return unit;
	}

	public sTownUnit GetDefUnitData(int id_)
	{
		sTownUnit unit;
		MemDefUnit.TryGetValue(id_, out unit);
		return unit;
	}

	/// <summary>
	/// The owned weapon of a base code, attack or defence.
	/// </summary>
	public sTownUnit GetTownUnitData(uint code_)
	{
		uint baseCode = code_ / 10 * 10;
		int att = MemAttUnitList.IndexOf(baseCode);
		if (att >= 0)
		{
			return GetAttUnitData(att + 1);
		}
		int def = MemDefUnitList.IndexOf(baseCode);
		if (def >= 0)
		{
			return GetDefUnitData(def + 1);
		}
		return new sTownUnit();
	}

	public int GetAttSlotUnitCount()
	{
		return CountSlots(GetAttUnitSlot);
	}

	public int GetDefSlotUnitCount()
	{
		return CountSlots(GetDefUnitSlot);
	}

	private static int CountSlots(int[] slots_)
	{
		int count = 0;
		foreach (int id in slots_)
		{
			if (id != 0) count++;
		}
		return count;
	}

	public void ClearUnitAttSlot()
	{
		GetAttUnitSlot = new int[SLOT_COUNT];
	}

	public void ClearUnitDefSlot()
	{
		GetDefUnitSlot = new int[SLOT_COUNT];
	}

	public void EnchantWeaponResult(C2G_SIEGE_ATTACK_ENCHANT_ACK ack)
	{
		ChangeUnit(MemAttUnit, MemAttUnitList, ack.Weapon.siegeatkweapon_pk, ack.Weapon.enchant, ack.Weapon.advance, ack.Gold);
	}

	public void EnchantWeaponResult(C2G_SIEGE_DEFENCE_ENCHANT_ACK ack)
	{
		ChangeUnit(MemDefUnit, MemDefUnitList, ack.Weapon.siegedefweapon_pk, ack.Weapon.enchant, ack.Weapon.advance, ack.Gold);
	}

	public void RankUpWeaponResult(C2G_SIEGE_ATTACK_ADVANCE_ACK ack)
	{
		ChangeUnit(MemAttUnit, MemAttUnitList, ack.Weapon.siegeatkweapon_pk, ack.Weapon.enchant, ack.Weapon.advance, ack.Gold);
	}

	public void RankUpWeaponResult(C2G_SIEGE_DEFENCE_ADVANCE_ACK ack)
	{
		ChangeUnit(MemDefUnit, MemDefUnitList, ack.Weapon.siegedefweapon_pk, ack.Weapon.enchant, ack.Weapon.advance, ack.Gold);
	}

	/// <summary>
	/// A weapon was enchanted or upgraded: its data changes, the gold is paid and the upgrade
	/// window shows the result.
	/// </summary>
	private void ChangeUnit(Dictionary<int, sTownUnit> units_, List<uint> codes_, long pk_, int enchant_, int rank_, int gold_)
	{
		foreach (KeyValuePair<int, sTownUnit> pair in new List<KeyValuePair<int, sTownUnit>>(units_))
		{
			if (pair.Value.PkNum != pk_) continue;
			uint before = pair.Value.UnitID;
			SetUnit(units_, codes_, pair.Key, pk_, enchant_, rank_);
			CSingleton<CPlayerManager>.GetInst.PlayerGold = gold_;

			INGUIWin win;
			if (INGUIWinMgr.GetInst.MemWinList.TryGetValue("CGUISiegeUpgradeWin", out win) && win.MemOpen)
			{
				CGUISiegeUpgradeWin upgrade = win as CGUISiegeUpgradeWin;
				upgrade.SetEffectID_0(before);
				upgrade.SetEffectID_1(units_[pair.Key].UnitID);
				upgrade.UpdateData();
				upgrade.StartSucEffect();
				upgrade.SetBlockObj(false);
			}
			return;
		}
	}

	/// <summary>
	/// The cheat answer: the weapon of that code gets the enchant and rank given.
	/// </summary>
	public void SetUnitCheat(long code_, int type_, int enchant_, int rank_, long pk_)
	{
		bool siege = type_ == (int)eTownUnitType.Siege;
		List<uint> codes = siege ? MemAttUnitList : MemDefUnitList;
		Dictionary<int, sTownUnit> units = siege ? MemAttUnit : MemDefUnit;
		int id = codes.IndexOf((uint)code_ / 10 * 10) + 1;
		if (id == 0) return;
		sTownUnit old;
		long pk = units.TryGetValue(id, out old) ? old.PkNum : pk_;
		SetUnit(units, codes, id, pk, enchant_, rank_);
	}
}
