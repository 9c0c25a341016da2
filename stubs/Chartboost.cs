// Stand-in for the Chartboost SDK: no network, no key check; prints the ads it shows.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public record CBLocation(string name)
	{
		public static readonly CBLocation Default = new("Default");
	}

	public static class CBExternal
	{
		static readonly HashSet<CBLocation> cached = new();
		public static void cacheInterstitial(CBLocation location) => cached.Add(location);
		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location)) System.Console.WriteLine($"Chartboost: showing the interstitial at {location.name}");
		}
	}
}
