// Stand-in for the AdColony SDK: no network, no key check; prints the ads it shows.
public static class AdColony
{
	static string[] zoneIds = { };
	public static void Configure(string appVersion, string appId, string[] zoneIds) => AdColony.zoneIds = zoneIds;
	public static bool IsVideoAvailable(string zoneId) => System.Array.IndexOf(zoneIds, zoneId) >= 0;
	public static void ShowVideoAd(string zoneId) => System.Console.WriteLine($"AdColony: showing a video ad in zone {zoneId}");
}
