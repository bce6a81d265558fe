// Stand-in for the Fenvirio publisher SDK (Fenvirio.FenvirioSDK: Core, Auth, InGameSP). It reaches no
// device or service: the login view answers not signed in through FenvirioSDKListener on a later
// frame; banners, the exit popup and the floating menu show nothing.
namespace Fenvirio.FenvirioSDK
{
	public static class Core
	{
		public static void setLanguage(string language)
		{
			PublisherStandIn.Language = language;
		}

		/// <summary>User info for the SDK's own reports; no report is made.</summary>
		public static void setUserInfo(string userKey, string userId, int worldCode, int serverCode)
		{
		}

		public static void setUserInfo(string userKey, string userId, int worldCode, int serverCode, string charKey)
		{
		}
	}

	public static class Auth
	{
		/// <summary>The member login view: nobody can sign in here, so it answers a failure.</summary>
		public static void showLoginView()
		{
			SdkAnswerDispatcher.Post(() => FenvirioSDKListener.onLogin(false, string.Empty));
		}

		public static void logout()
		{
			PublisherStandIn.SignOut();
			SdkAnswerDispatcher.Post(FenvirioSDKListener.onLogout);
		}
	}

	public static class InGameSP
	{
		/// <summary>No full banner is ever shown, so there is none to close.</summary>
		public static bool closeFullBanner()
		{
			return false;
		}

		/// <summary>The exit popup is not shown, so the game goes on.</summary>
		public static void showExitPopup()
		{
		}

		public static void showFloatingMenu()
		{
		}

		public static void hideFloatingMenu()
		{
		}

		public static void requestFloatingMenuInfo()
		{
		}
	}
}
