// UI sound codes of the Sound_Data table, under the names the windows use.
// 6022: button click / popup, 6036: result popup, 6017: upgrade, 6018: upgrade result.

public enum Sound_UI : uint
{
	UI_POPUP_JUMP = 6022,
	UI_MATCH_RESULT = 6036,
}

public enum SoundUI_LOBBY : uint
{
	LOBBY_BTN_MENU_CHANGE = 6022,
	LOBBY_ENCHANT_RESULT_WIN = 6018,
}

public enum SoundUI_STORAGE : uint
{
	STORAGE_UPGRADE = 6017,
}

public enum UISoundList : uint
{
	CLOSE = 6022,
}

namespace Common
{
	public enum FModListUI
	{
		ClickNomal = 6022,
	}
}

namespace Common_Enums
{
	public enum eSoundUI : uint
	{
		Click_Small = 6022,
	}
}
