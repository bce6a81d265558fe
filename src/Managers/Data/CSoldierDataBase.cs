/// <summary>
/// One of the player's soldiers (CSoldierDataManager.MemSoldierData, keyed by its server pk):
/// its table row, level, experience, enchant and transcendence as the server sends them.
/// </summary>
public class CSoldierDataBase
{
	/// <summary>
	/// The skill book the soldier has equipped, by its code.
	/// </summary>
	public class CEquipSkillBook
	{
		public uint code_;
	}

	/// <summary>
	/// An empty row until the soldier's is set: the ready window's moved helper cell is a bare
	/// soldier whose name it compares.
	/// </summary>
	public MercenaryBase MemMercenaryBase = new MercenaryBase();
	public long MemServerId;
	public int MemLevel;
	public uint MemExp;
	public byte MemEnchant;
	public int MemEnchantExp;
	public int MemBonusenchant;
	public int MemTranscend;
	public CEquipSkillBook MemEquipSkillBook;
	/// <summary>Newly gained, not yet looked at.</summary>
	public bool MemNew;
	/// <summary>When the player last used it (saved per pk in PlayerPrefs); the inventory sorts by it.</summary>
	public int MemUseTime;
}
