// Stand-in for the Fenvirio SDK's shared enums (FenvirioCommon), as the game and its SDK settings
// objects use them.
namespace FenvirioCommon
{
	public enum GameOrientation
	{
		portrait = 0,
		landscape
	}

	/// <summary>Language codes the SDK takes; the game matches 0..12 by name.</summary>
	public enum GameLanguage
	{
		ko = 0,
		en,
		ja,
		zh,
		zh_TW,
		fr,
		de,
		es,
		pt,
		it,
		ru,
		th,
		id
	}

	public enum GamePlatformId
	{
		ANDROID = 0,
		IOS
	}

	public enum GameMarketId
	{
		GOOGLE_PLAY = 0,
		T_STORE
	}

	public enum PayMarketId
	{
		GOOGLE_PLAY = 0,
		T_STORE,
		N_STORE,
		AMAZON_STORE
	}
}
