// Stand-in for the Leadbolt AppTracker SDK: no network, no key check; prints the ads it shows.
using System.Collections.Generic;

namespace AppTrackerUnitySDK
{
	public static class AppTrackerAndroid
	{
		static bool session;
		static readonly HashSet<string> cached = new();
		public static void startSession(string apiKey) => session = true;
		public static void loadModuleToCache(string location) { if (session) cached.Add(location); }
		public static bool isAdReady(string location) => cached.Contains(location);
		public static void loadModule(string location) => System.Console.WriteLine($"Leadbolt: showing the ad at {location}");
	}
}
