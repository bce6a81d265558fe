using UnityEngine;

/// <summary>
/// Guild battle map, opened by the occupy info answer: both guilds' scores and the spots, each
/// marked as the player's guild's when its bit (1 &lt;&lt; spot) is set in the occupy info (kept up
/// to date by the occupy notifications). A spot's button asks for the spot's defence, which opens
/// CGUIGuildBattleEnterUI_Popup.
/// </summary>
public class CNGUIGuildBattleEnterUI : INGUIWin
{
	/// <summary>
	/// Spots 1 to 8 (the battle gives each but the fifth its own buff), "Map/Point1" to "Map/Point8".
	/// </summary>
	public const int SpotCount = 8;

	private UILabel MemAllyScore;
	private UILabel MemEnemyScore;
	private GameObject[] MemAllyMark = new GameObject[SpotCount + 1];
	private GameObject[] MemEnemyMark = new GameObject[SpotCount + 1];

	public static bool IsAllySpot(int spot_)
	{
		return 0 != (CSingleton<CGuildBattleManager>.GetInst.MemOccupyInfo & (1 << spot_));
	}

	public override bool BeforeLoading()
	{
		return true;
	}

	public override void Init()
	{
		MemAllyScore = MemWin.transform.FindChild("Score/Ally_Text").GetComponent<UILabel>();
		MemEnemyScore = MemWin.transform.FindChild("Score/Enemy_Text").GetComponent<UILabel>();
		for (int i = 1; i <= SpotCount; ++i)
		{
			Transform spot = MemWin.transform.FindChild("Map/Point" + i);
			MemAllyMark[i] = spot.FindChild("Ally").gameObject;
			MemEnemyMark[i] = spot.FindChild("Enemy").gameObject;
			UIEventListener.Get(spot.gameObject).onClick = SpotDelegate;
			UIEventListener.Get(spot.gameObject).parameter = i;
		}
		UIEventListener.Get(MemWin.transform.FindChild("TopBar/Btn_Close").gameObject).onClick = CloseBtn;
		base.Init();
	}

	public override void Open()
	{
		MemAllyScore.text = CSingleton<CGuildBattleManager>.GetInst.MemAllyScore.ToString();
		MemEnemyScore.text = CSingleton<CGuildBattleManager>.GetInst.MemEnemyScore.ToString();
		SpotSetting();
		base.Open();
	}

	public override void Open(object value_)
	{
		Open();
	}

	/// <summary>
	/// Occupy notifications change the manager's occupy info while the map is open.
	/// </summary>
	public override void Update()
	{
		SpotSetting();
	}

	private void SpotSetting()
	{
		for (int i = 1; i <= SpotCount; ++i)
		{
			MemAllyMark[i].SetActive(IsAllySpot(i));
			MemEnemyMark[i].SetActive(!IsAllySpot(i));
		}
	}

	private void SpotDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		// Keeps the spot as the manager's map index, which the popup, the attack and the battle read.
		CSingleton<ServerManager>.GetInst.SendGuildBattlePccupyDetailInfo((int)data_);
	}

	private void CloseBtn(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		INGUIWinMgr.GetInst.ClouseWindow("CNGUIGuildBattleEnterUI");
	}
}
