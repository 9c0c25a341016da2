/*
 * Checks the car easing and the ad wrapper against the stubs, with console output captured per
 * test. The car tests start a car under a parent, set Time.deltaTime, send Update and compare
 * poses rounded to four places. The ad tests step coroutines and check which lines the stub
 * networks print.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// One class, since Time.deltaTime and the ad networks' state are static.
public class JobTests
{
	static VehicleRenderers StartedCar(Transform parent, Vector3 offset)
	{
		var car = new VehicleRenderers();
		car.transform.parent = parent;
		car.transform.localPosition = offset;
		car.SendMessage("Start");
		return car;
	}

	static void Near(Vector3 e, Vector3 a) => Near([e.x, e.y, e.z], [a.x, a.y, a.z]);
	static void Near(Quaternion e, Quaternion a) => Near([e.x, e.y, e.z, e.w], [a.x, a.y, a.z, a.w]);
	/// <summary>
	/// Rounding to four places absorbs float error: 0.70710677 and 0.7071068 both become 0.7071.
	/// </summary>
	static void Near(float[] e, float[] a) => Assert.Equal(e.Select(v => Math.Round(v, 4)), a.Select(v => Math.Round(v, 4)));

	readonly StringWriter output = new();

	/// <summary>
	/// xUnit makes a new instance for each test, so each test's output goes to its own writer.
	/// </summary>
	public JobTests() => Console.SetOut(output);

	string[] Lines() => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

	[Fact]
	public void CarEasesOntoItsParent()
	{
		var parent = new Transform { localPosition = new Vector3(10, 0, 5), localRotation = new(0, 0.7071068f, 0, 0.7071068f) };
		var car = StartedCar(parent, new Vector3(2, 0, 4));
		Time.deltaTime = 0.0001f;
		car.SendMessage("Update");
		// A 0.0001 s step is expected to shrink the offset (2, 0, 4) to a quarter, (0.5, 0, 1).
		Near(new Vector3(0.5f, 0, 1), car.transform.localPosition);
		Time.deltaTime = 1 / 60f;
		car.SendMessage("Update");
		// One 1/60 s frame is expected to land the car on its parent's world pose.
		Near(parent.position, car.transform.position);
		Near(parent.rotation, car.transform.rotation);
	}

	[Fact]
	public void PausedFrameZeroesTheLocalPose()
	{
		var car = StartedCar(new Transform(), new Vector3(1, 2, 3));
		car.transform.localRotation = new(0, 1, 0, 0);
		// A zero step is expected to reset the offset to zero and the half turn about Y to
		// identity.
		Time.deltaTime = 0;
		car.SendMessage("Update");
		Near(Vector3.zero, car.transform.localPosition);
		Near(Quaternion.identity, car.transform.localRotation);
	}

	void WaitsThenShowsOne(IEnumerator coroutine, Action makeReady, string network)
	{
		output.GetStringBuilder().Clear();
		// While the network is not ready, both steps must yield and print nothing.
		Assert.True(coroutine.MoveNext() && coroutine.MoveNext());
		Assert.Empty(output.ToString());
		makeReady();
		// Once ready, the coroutine may yield at most twice more before ending, and it must print
		// exactly one line naming the network.
		for (int steps = 0; coroutine.MoveNext(); steps++) Assert.True(steps < 2);
		Assert.StartsWith(network, Assert.Single(Lines()));
	}

	[Fact]
	public void CoroutinesWaitForTheirNetwork()
	{
		var ads = adstest.Instance;
		WaitsThenShowsOne(ads.displayunityads(), () => ads.InitializeUnityAds(), "Unity Ads");
		WaitsThenShowsOne(ads.DisplayColonyAds(), ads.InitializeAdsColony, "AdColony");
		WaitsThenShowsOne(ads.ShowLeadboltIntertestial(), () => { ads.InitLeatbolt(); ads.CacheLeatbolt(); }, "Leadbolt");
	}

	[Fact]
	public void CachedAndLoadedAdsShow()
	{
		var ads = adstest.Instance;
		ads.InitChatboost();
		ads.ShowChatboost();
		ads.Load_Admob_Banner();
		ads.Show_Admob_Bnanner();
		ads.Hide_admob_banner();
		ads.Load_Admob_InterstitialAd();
		ads.Show_Admob_InterstitialAd();
		// Only the first two words of each line are compared, so zone and location names do not
		// matter.
		Assert.Equal(["Chartboost: showing", "AdMob: showing", "AdMob: hiding", "AdMob: showing"],
			Lines().Select(line => string.Join(' ', line.Split(' ')[..2])));
	}
}
