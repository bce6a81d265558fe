// Stand-in for the Facebook SDK (FB, FBResult, FacebookDelegate, Facebook.IFacebook). Nothing
// initializes it and nobody is signed in: Login answers not signed in (no error, IsLoggedIn false),
// and requests and feeds answer an error, each through its callback on a later frame.
using System.Collections.Generic;

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public string Error { get; private set; }
	public string Text { get; private set; }

	public FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}
}

public static class FB
{
	private static readonly Facebook.IFacebook s_Facebook = new Facebook.SignedOutFacebook();

	public static bool IsInitialized
	{
		// Always false here; in the SDK it turns true once FB.Init has completed, and this class
		// has no Init.
		get { return false; }
	}

	public static bool IsLoggedIn
	{
		get { return s_Facebook.IsLoggedIn; }
	}

	public static string UserId
	{
		get { return s_Facebook.UserId; }
	}

	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		s_Facebook.Login(scope, callback);
	}

	public static void AppRequest(string message, string[] to = null, string filters = "", string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
	{
		s_Facebook.AppRequest(message, to, filters, excludeIds, maxRecipients, data, title, callback);
	}

	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		s_Facebook.Feed(toId, link, linkName, linkCaption, linkDescription, picture, mediaSource, actionName, actionLink, reference, properties, callback);
	}
}

namespace Facebook
{
	public interface IFacebook
	{
		bool IsLoggedIn { get; }
		string UserId { get; }
		void Login(string scope, FacebookDelegate callback);
		void AppRequest(string message, string[] to, string filters, string[] excludeIds, int? maxRecipients, string data, string title, FacebookDelegate callback);
		void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback);
	}

	/// <summary>The stand-in service: nobody ever signs in.</summary>
	internal sealed class SignedOutFacebook : IFacebook
	{
		public bool IsLoggedIn
		{
			get { return false; }
		}

		public string UserId
		{
			get { return string.Empty; }
		}

		public void Login(string scope, FacebookDelegate callback)
		{
			Answer(callback, new FBResult("{\"is_logged_in\":false}", null));
		}

		public void AppRequest(string message, string[] to, string filters, string[] excludeIds, int? maxRecipients, string data, string title, FacebookDelegate callback)
		{
			Answer(callback, new FBResult(string.Empty, "not signed in"));
		}

		public void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback)
		{
			Answer(callback, new FBResult(string.Empty, "not signed in"));
		}

		private static void Answer(FacebookDelegate callback, FBResult result)
		{
			if (callback != null)
				SdkAnswerDispatcher.Post(() => callback(result));
		}
	}
}
