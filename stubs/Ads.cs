// Stand-in for the ad network and the store bridge (Platform, Adunion4Unity, AdVedioCallBack): each
// call logs one line. No ad is ever loaded, and billing answers unpaid: a purchase is only logged
// and credits nothing.
using System;
using UnityEngine;

public static class Platform
{
	public const int LAND_BOTTOM = 0;
	public const int LAND_BOTTOM_LEFT = 1;
	public const int LAND_TOP_RIGHT = 2;

	public static void ShowFeatureviewRect(int where)
	{
		Debug.Log("Platform.ShowFeatureviewRect " + where);
	}

	public static void HideFeatureview()
	{
		Debug.Log("Platform.HideFeatureview");
	}

	public static bool IsFullScreenSmallIsShowing()
	{
		return false;
	}

	public static bool IsFullScreenSmallIsReady()
	{
		return false;
	}

	public static void ShowAds()
	{
		Debug.Log("Platform.ShowAds");
	}

	public static void HideAds()
	{
		Debug.Log("Platform.HideAds");
	}

	public static void ShowExitAds()
	{
		Debug.Log("Platform.ShowExitAds");
	}

	public static void HideExitAds()
	{
		Debug.Log("Platform.HideExitAds");
	}

	public static void Purchase(int productIndex)
	{
		Debug.Log("Platform.Purchase " + productIndex + ": unpaid");
	}
}

public class Adunion4Unity
{
	public static Adunion4Unity Instance = new Adunion4Unity();

	public void ShowBanner(string id)
	{
		Debug.Log("Adunion4Unity.ShowBanner " + id);
	}

	public void ShowFullScreenAd(string id)
	{
		Debug.Log("Adunion4Unity.ShowFullScreenAd " + id);
	}

	public void ShowVideoAd(string id)
	{
		Debug.Log("Adunion4Unity.ShowVideoAd " + id);
	}
}

public class AdVedioCallBack
{
	public static AdVedioCallBack Instance = new AdVedioCallBack();

	// Kept for the ad network, which never calls it here.
	private Action callback;

	public void SetCallback(Action callback)
	{
		this.callback = callback;
	}
}
