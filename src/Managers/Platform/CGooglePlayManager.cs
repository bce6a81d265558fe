using GooglePlayGames;
using UnityEngine;

/// <summary>
/// The game services account: signs in at start, and hands achievement steps, leaderboard scores
/// and event counts to the game services plugin while the player is signed in.
/// </summary>
public class CGooglePlayManager : CSingleton<CGooglePlayManager>
{
	public bool MemLogin = false;

	public void Init()
	{
		PlayGamesPlatform.Activate();
		PlayGamesPlatform.Instance.Authenticate(delegate(bool success_)
		{
			MemLogin = success_;
			Debug.Log("Game services sign-in : " + success_);
		});
	}

	/// <summary>
	/// Adds step_ to the achievement; one that takes a single step (total_ 1) is unlocked at once.
	/// </summary>
	public void UpdateAchievement(string id_, int step_, int total_)
	{
		if (!MemLogin || step_ <= 0)
		{
			return;
		}
		if (total_ <= 1)
		{
			PlayGamesPlatform.Instance.ReportProgress(id_, 100.0, null);
		}
		else
		{
			PlayGamesPlatform.Instance.IncrementAchievement(id_, step_, null);
		}
	}

	public void UpdateReaderBorad(string board_, long score_)
	{
		if (!MemLogin)
		{
			return;
		}
		PlayGamesPlatform.Instance.ReportScore(score_, board_, null);
	}

	public void GoogleEventQuset(string eventId_)
	{
		if (!MemLogin)
		{
			return;
		}
		PlayGamesPlatform.Instance.Events.IncrementEvent(eventId_, 1);
	}

	public void GoogleLogOut()
	{
		PlayGamesPlatform.Instance.SignOut();
		MemLogin = false;
	}
}
