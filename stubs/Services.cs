// Stand-ins for the ad service, the store's rate-us link and the analytics service: no network,
// each writes what it was asked through Debug.Log.
using UnityEngine;

public static class AdCalling
{
	public static void showAd(string place) => Debug.Log("ad asked: " + place);
}

public class AdsManagerMainMenu
{
	public static AdsManagerMainMenu instance = new();
	public static object big_bannerView;
	public void hide_Big_banner() => Debug.Log("big banner hidden");
	public void request_smart_banner() => Debug.Log("smart banner asked");
}

public static class AGameUtils
{
	public static void rateUsLink() => Debug.Log("rate-us link opened");
}

namespace Analytics
{
	public class MonoSingleton<T> where T : new()
	{
		public static T Instance = new();
	}

	public class Flurry
	{
		public void LogEvent(string name) => Debug.Log("analytics event: " + name);
	}
}
