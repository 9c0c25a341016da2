/*
 * Builds two cars as children of a parent placed at (10, 0, 5) and turned a quarter turn about Y,
 * starts them, runs four frames and prints each car's world position and offset. It then drives
 * the ad wrapper against the stub networks, stepping the Unity Ads coroutine before and after
 * initialization and readying each other network before showing its ad.
 */
#:project ../src/Assembly-CSharp.csproj
// The start: plays the engine's and the game's part on the stand-ins in stubs/.
using System.Collections;
using UnityEngine;

var parent = new Transform { localPosition = new Vector3(10, 0, 5), localRotation = new Quaternion(0, 0.7071068f, 0, 0.7071068f) };
var cars = new[] { new Vector3(2, 0, 0), new Vector3(0, 1, -3) }.Select(offset =>
{
	var car = new VehicleRenderers();
	car.transform.parent = parent;
	car.transform.localPosition = offset;
	car.SendMessage("Start");
	return car;
}).ToArray();
for (int frame = 1; frame <= 4; frame++)
{
	// Three tiny steps come first, then one full 1/60 s frame, which the tests expect to put a car
	// right onto its parent.
	Time.deltaTime = frame < 4 ? 0.0001f : 1 / 60f;
	foreach (var car in cars)
	{
		car.SendMessage("Update");
		Console.WriteLine($"frame {frame}: world {car.transform.position}, offset {car.transform.localPosition}");
	}
}

var ads = adstest.Instance;
var unityAd = ads.displayunityads();
Run(unityAd, 3);
ads.InitializeUnityAds(true);
Run(unityAd, 10);
ads.Load_Admob_Banner();
ads.Show_Admob_Bnanner();
ads.Hide_admob_banner();
ads.Load_Admob_InterstitialAd();
ads.Show_Admob_InterstitialAd();
ads.InitChatboost();
ads.ShowChatboost();
ads.InitializeAdsColony();
Run(ads.DisplayColonyAds(), 10);
ads.InitLeatbolt();
ads.CacheLeatbolt();
Run(ads.ShowLeadboltIntertestial(), 10);

// As StartCoroutine would: one step a frame, at most `frames` frames.
static void Run(IEnumerator coroutine, int frames)
{
	int frame = 0;
	while (frame < frames && coroutine.MoveNext()) frame++;
	// Reaching the cap means every allowed step returned true, so the coroutine had not finished.
	if (frame == frames) Console.WriteLine("coroutine still waiting");
}
