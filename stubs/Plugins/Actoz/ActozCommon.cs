// Stand-in for the Actoz SDK's shared enums (ActozCommon), as the game uses them.
namespace ActozCommon
{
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

	public enum GameMarketId
	{
		GOOGLE_PLAY = 0,
		ONE_STORE
	}
}
