// Stand-in for the Unity Ads SDK: no network, no key check; prints the ads it shows.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;
		public static void Initialize(string gameId, bool testMode) => Advertisement.gameId = gameId;
		public static bool IsReady() => gameId != null;
		public static void Show() => System.Console.WriteLine($"Unity Ads: showing an ad for game {gameId}");
	}
}
