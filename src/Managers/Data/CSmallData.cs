using System;
using UnityEngine;

namespace Common
{
	/// <summary>
	/// A cleared dungeon of the player: who, which dungeon and map, stars, clears and clear time.
	/// </summary>
	public struct SClearDungoen
	{
		public long UserPK;
		public long DungeonPK;
		public int MapID;
		public int Star;
		public int Clearcount;
		public long ClearTimeTick;
		public DateTime ClearTime;

		public SClearDungoen(long userPk_, long dungeonPk_, int mapId_, int star_, int clearcount_, long clearTimeTick_, DateTime clearTime_)
		{
			UserPK = userPk_;
			DungeonPK = dungeonPk_;
			MapID = mapId_;
			Star = star_;
			Clearcount = clearcount_;
			ClearTimeTick = clearTimeTick_;
			ClearTime = clearTime_;
		}
	}
}

/// <summary>
/// A star (collection goal) as the server keeps it: code, kind and state (2: rewarded).
/// </summary>
public class CServerStarData
{
	public int MemCode;
	public int MemType;
	public int MemState;
}

/// <summary>
/// Which soldier the growth window opens on, and which tab.
/// </summary>
public class CSoldierUpgradeOpenType
{
	public long pk;
	public Common.eSoldierUpgradeState type;
}

/// <summary>
/// A row of the growth window's soldier list: the soldier's pk.
/// </summary>
public class CSoldierUpgradeBarInfo
{
	public long SerPK;
	/// <summary>Whether the open tab lets this soldier be picked (the list marks the rest as greyed).</summary>
	public bool Active = true;
}

/// <summary>
/// A material slot of the growth tabs: its icon, level and enchant labels.
/// </summary>
public class ReinIconInfo
{
	public UITexture Icon;
	public UILabel Level;
	public UILabel Enchant;
}

/// <summary>
/// A hell dungeon button of the hell part map and its parts.
/// </summary>
public struct HellIconPack
{
	public GameObject HellDungeonBt;
	public UIImagesIcon HellIcon;
	public UIGrid StarGrid;
	public GameObject[] StarSet;
	public UIImagesIcon[] HellStarIcon;
	public UILabel HellName;
	public UILabel HellClear;
	public GameObject LockIcon;
	public GameObject MemHellDungeonEffect;
}

/// <summary>
/// A tab of the soldier growth window (reinforce, evolve, combine, transcend): a window pane that
/// also clears its material icons, takes a click on a list row and redraws its info.
/// </summary>
public abstract class ISoldierUpgradeLeftWin : INGUIWin
{
	public abstract void ClearIcon();
	/// <summary>A soldier of the list was pressed; each tab picks it, then calls this.</summary>
	public virtual void ScrollBarBtn(CNGUISoldierUpgrade_Bar obj_)
	{
	}
	public abstract void UpdateInfo();
}

/// <summary>
/// An icon picked from a set of images by number (tabs: 0 selected, 1 not).
/// </summary>
public class UIImagesIcon : MonoBehaviour
{
	public int sellectIconNum;
}

/// <summary>
/// The reward button of a week dungeon level: clicking it shows the level's rewards.
/// </summary>
public class CWeekDunReward
{
	private GameObject MemObj;
	private UILabel MemText;

	private const uint WEEK_DUNGEON_ID = 7000111;

	public void SetObj(GameObject obj_, UIEventListener.VoidDelegate click_)
	{
		MemObj = obj_;
		MemText = obj_.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(obj_).onClick = click_;
	}

	public void TextSetting()
	{
		MemText.text = CStringManager.GetInst.GetString(269);
		MemText.fontSize = CStringManager.GetInst.GetStringSize(269);
	}

	/// <summary>
	/// The button hands the level's dungeon (of today's week dungeon) to the reward popup.
	/// </summary>
	public void SetData(int level_)
	{
		uint id = WEEK_DUNGEON_ID + (uint)level_ * 10;
		if (CWeekDungeonMngr.GetInst.MemDunType == Common.Define.eWeekDun.Dun02)
		{
			id += 100;
		}
		UIEventListener.Get(MemObj).parameter = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(id);
	}
}
