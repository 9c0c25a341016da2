// Stand-in for the AdMob plug-in: no network, no key check; prints the ads it shows and hides.
using System;

public class AdmobAd
{
	public enum BannerAdType { SmartBanner }
	public enum AdLayout { Top }

	static readonly AdmobAd instance = new();
	string banner;
	bool interstitialLoaded;

	public static AdmobAd Instance() => instance;
	public void LoadBannerAd(BannerAdType type, AdLayout layout) => banner = $"{type} banner at {layout}";
	public void ShowBannerAd() { if (banner != null) Console.WriteLine($"AdMob: showing the {banner}"); }
	public void HideBannerAd() { if (banner != null) Console.WriteLine($"AdMob: hiding the {banner}"); }
	public void LoadInterstitialAd(bool _) => interstitialLoaded = true;
	public void ShowInterstitialAd()
	{
		if (interstitialLoaded) Console.WriteLine("AdMob: showing the interstitial");
		interstitialLoaded = false;
	}
}
