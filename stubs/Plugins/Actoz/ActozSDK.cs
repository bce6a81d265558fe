// Stand-in for the Actoz publisher SDK (Actoz.ActozSDK: Core, Auth, Pay, Push, InGameSP). It reaches
// no device or service: sign-in and billing answer through ActozSDKListener on a later frame as
// PublisherStandIn decides (not signed in unless guest, unpaid); push, banners, offer wall and the
// floating menu do nothing.
using UnityEngine;

namespace Actoz.ActozSDK
{
	public static class Core
	{
		public static void setLanguage(string language)
		{
			PublisherStandIn.Language = language;
		}
	}

	public static class Auth
	{
		/// <summary>Answers with the login kinds offered and the current session (auto login).</summary>
		public static void initAuth()
		{
			bool signedIn = PublisherStandIn.SignedIn;
			string key = PublisherStandIn.UserKey;
			SdkAnswerDispatcher.Post(() => ActozSDKListener.GetInstance().onInitAuth(true, true, signedIn, key));
		}

		/// <summary>The member login view: nobody can sign in here, so it answers a failure.</summary>
		public static void showLoginView()
		{
			SdkAnswerDispatcher.Post(() => ActozSDKListener.GetInstance().onLogin(false, string.Empty));
		}

		public static void showGuestLoginView()
		{
			PublisherStandIn.SignInGuest();
			string key = PublisherStandIn.UserKey;
			SdkAnswerDispatcher.Post(() => ActozSDKListener.GetInstance().onLogin(true, key));
		}
	}

	public static class Pay
	{
		public static void initPay()
		{
		}

		public static void pay(string productId, string productInfo, string option)
		{
			string receipt = PublisherStandIn.Purchase(productId, option);
			SdkAnswerDispatcher.Post(() => ActozSDKListener.GetInstance().onPay(receipt != null, receipt));
		}
	}

	public static class Push
	{
		public static void registerGCM(string projectNumber)
		{
		}

		public static void updateActozPush(string pushToken, bool isGetPush)
		{
		}
	}

	public static class InGameSP
	{
		public static void initFloatingMenu(int position, int yPercentage)
		{
		}

		public static void hideFloatingMenu()
		{
		}

		public static void requestFloatingMenuInfo()
		{
		}

		public static void sendLogForOfferWall(int runningTypeId)
		{
		}

		public static void requestExitPopupInfo()
		{
		}
	}
}
