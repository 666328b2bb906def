// Stand-in for the Google Analytics plug-in: prints each hit.
using System;

public class GoogleAnalytics {
	public static GoogleAnalytics instance = new GoogleAnalytics();

	public void LogScreen(string title) { Console.WriteLine("Analytics screen: " + title); }

	public void LogEvent(string category, string action) {
		Console.WriteLine("Analytics event: " + category + " / " + action);
	}
}
