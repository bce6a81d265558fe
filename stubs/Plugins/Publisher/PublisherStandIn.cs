// Stand-in for the publisher's account and billing service behind the Actoz and Fenvirio SDKs
// (both facades share it). Sign-in answers not signed in unless the user picks guest; a guest
// keeps one key per device, and the session stays open across starts until logout (PlayerPrefs). Billing answers unpaid; only a test's own call to
// SetTestPaymentResult makes it answer paid. Answers reach the listeners on a later frame, as the
// SDK's messages to the engine would, through SdkAnswerDispatcher.
using System;
using UnityEngine;

public static class PublisherStandIn
{
	public const int LoginTypeNone = 0;
	public const int LoginTypeGuest = 2;

	private const string GuestKeyPref = "PublisherStandInGuestKey";
	private const string LoginTypePref = "PublisherStandInLoginType";

	private static bool s_TestPaid = false;

	/// <summary>0 when nobody is signed in (or the device's guest key is gone), 2 for a guest.</summary>
	public static int LoginType
	{
		get { return PlayerPrefs.HasKey(GuestKeyPref) ? PlayerPrefs.GetInt(LoginTypePref, LoginTypeNone) : LoginTypeNone; }
	}

	public static string UserKey
	{
		get { return SignedIn ? PlayerPrefs.GetString(GuestKeyPref, string.Empty) : string.Empty; }
	}

	public static string Language { get; set; }

	/// <summary>For tests only: makes later payments answer paid (true) or unpaid (false).</summary>
	public static void SetTestPaymentResult(bool paid)
	{
		s_TestPaid = paid;
	}

	internal static bool SignedIn
	{
		get { return LoginType != LoginTypeNone; }
	}

	internal static void SignInGuest()
	{
		string key = PlayerPrefs.GetString(GuestKeyPref, string.Empty);
		if (string.IsNullOrEmpty(key))
		{
			key = "guest-" + Guid.NewGuid().ToString("N");
			PlayerPrefs.SetString(GuestKeyPref, key);
		}
		PlayerPrefs.SetInt(LoginTypePref, LoginTypeGuest);
		PlayerPrefs.Save();
	}

	internal static void SignOut()
	{
		PlayerPrefs.SetInt(LoginTypePref, LoginTypeNone);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The store's answer to one purchase: null when unpaid, else a receipt naming the product,
	/// the game's payload and a fresh order id.
	/// </summary>
	internal static string Purchase(string productId, string payload)
	{
		if (!s_TestPaid)
			return null;
		return "{\"orderId\":\"" + Guid.NewGuid().ToString("N") + "\",\"productId\":\"" + productId + "\",\"developerPayload\":\"" + payload + "\"}";
	}
}

/// <summary>
/// Hidden engine object that hands the SDK stand-ins' answers to the game on its frame (Update).
/// </summary>
public sealed class SdkAnswerDispatcher : MonoBehaviour
{
	private static SdkAnswerDispatcher s_Instance;
	private static readonly System.Collections.Concurrent.ConcurrentQueue<Action> s_Pending = new System.Collections.Concurrent.ConcurrentQueue<Action>();

	public static void Post(Action answer)
	{
		if (s_Instance == null)
		{
			GameObject go = new GameObject("SdkAnswerDispatcher");
			s_Instance = go.AddComponent<SdkAnswerDispatcher>();
			DontDestroyOnLoad(go);
		}
		s_Pending.Enqueue(answer);
	}

	private void Update()
	{
		// Answers posted while these run wait for the next frame.
		Action answer;
		for (int n = s_Pending.Count; n > 0 && s_Pending.TryDequeue(out answer); n--)
			answer();
	}
}
