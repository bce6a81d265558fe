// Stand-in for the AppsFlyer attribution SDK: takes the calls and reports nothing anywhere.
using System.Collections.Generic;

public static class AppsFlyer
{
	public static void init(string devKey)
	{
	}

	public static void setAppID(string appId)
	{
	}

	public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
	{
	}
}
