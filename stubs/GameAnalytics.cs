// Stand-in for the GameAnalytics SDK: there is no network here, so design events are kept and printed.
using System;
using System.Collections.Generic;

public static class GameAnalytics {
	public static readonly List<string> designEvents = new List<string>();

	public static void NewDesignEvent(string eventName) {
		designEvents.Add(eventName);
		Console.WriteLine("GameAnalytics: design event " + eventName);
	}
}
