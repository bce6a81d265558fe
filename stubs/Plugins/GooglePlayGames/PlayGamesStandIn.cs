// Stand-in for the rest of the Google Play Games plugin (the types src/GooglePlayGames names, and
// PlayGamesPlatform). It reaches no game service: nobody is signed in, so authentication,
// achievements, scores and event fetches answer failure through their callbacks on a later frame,
// and event increments and sign-out do nothing.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;

namespace GooglePlayGames
{
	public interface TokenClient
	{
	}

	public class PlayGamesLocalUser
	{
		public class PlayerStats
		{
		}
	}

	public class PlayGamesPlatform
	{
		private static PlayGamesPlatform s_Instance;
		private readonly IEventsClient m_Events = new SignedOutEventsClient();

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (s_Instance == null)
					s_Instance = new PlayGamesPlatform();
				return s_Instance;
			}
		}

		public static PlayGamesPlatform Activate()
		{
			return Instance;
		}

		public IEventsClient Events
		{
			get { return m_Events; }
		}

		public void Authenticate(Action<bool> callback)
		{
			Answer(callback, false);
		}

		public void SignOut()
		{
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Answer(callback, false);
		}

		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			Answer(callback, false);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Answer(callback, false);
		}

		internal static void Answer<T>(Action<T> callback, T value)
		{
			if (callback != null)
				SdkAnswerDispatcher.Post(() => callback(value));
		}

		private sealed class SignedOutEventsClient : IEventsClient
		{
			public void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback)
			{
				if (callback != null)
					SdkAnswerDispatcher.Post(() => callback(ResponseStatus.NotAuthorized, new List<IEvent>()));
			}

			public void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback)
			{
				if (callback != null)
					SdkAnswerDispatcher.Post(() => callback(ResponseStatus.NotAuthorized, null));
			}

			public void IncrementEvent(string eventId, uint stepsToIncrement)
			{
			}
		}
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public abstract class PlatformConfiguration
	{
	}
}

namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Only two status codes are defined here; the plugin's CommonStatusCodes has many more
	/// members.
	/// </summary>
	public enum CommonStatusCodes
	{
		Success = 0,
		SignInRequired = 4
	}

	/// <summary>
	/// Only Success and NotAuthorized exist here. The plugin's ResponseStatus also has other
	/// outcomes, such as timeouts and internal errors.
	/// </summary>
	public enum ResponseStatus
	{
		Success = 1,
		NotAuthorized = -3
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public struct EndpointDetails
	{
	}
}
