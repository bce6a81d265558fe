// Stand-in for the BestHTTP plugin's update object: a hidden engine object whose Update hands the
// network threads' results to the requests' callbacks on the game's frame.
using System;
using System.Collections.Concurrent;
using UnityEngine;

namespace BestHTTP
{
	public sealed class HTTPUpdateDelegator : MonoBehaviour
	{
		private static HTTPUpdateDelegator s_Instance;
		private static readonly ConcurrentQueue<Action> s_Pending = new ConcurrentQueue<Action>();

		public static void CheckInstance()
		{
			if (s_Instance != null)
				return;
			GameObject go = new GameObject("HTTP Update Delegator");
			s_Instance = go.AddComponent<HTTPUpdateDelegator>();
			UnityEngine.Object.DontDestroyOnLoad(go);
		}

		internal static void Post(Action action)
		{
			s_Pending.Enqueue(action);
		}

		private void Update()
		{
			Action action;
			while (s_Pending.TryDequeue(out action))
				action();
		}
	}
}
