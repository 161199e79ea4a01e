// Stand-in for the Flurry analytics SDK: each event logs one line with its parameters.
using UnityEngine;

/// <summary>
/// Nothing is sent to the Flurry service from this stub; every call only writes to the Unity
/// console, so no analytics event is ever recorded.
/// </summary>
public static class FlurryLogger
{
	public static void Achievement_Open(int achieveCount)
	{
		Debug.Log("Flurry Achievement_Open" + " " + achieveCount);
	}

	public static void LimitedOffer_Open(int timeLeft, string source)
	{
		Debug.Log("Flurry LimitedOffer_Open" + " " + timeLeft + " " + source);
	}

	public static void Career_Enter()
	{
		Debug.Log("Flurry Career_Enter");
	}

	public static void MainMenu_Play_First()
	{
		Debug.Log("Flurry MainMenu_Play_First");
	}

	public static void QuickFight_Enter()
	{
		Debug.Log("Flurry QuickFight_Enter");
	}

	public static void Profile_Enter()
	{
		Debug.Log("Flurry Profile_Enter");
	}

	public static void Gym_Enter()
	{
		Debug.Log("Flurry Gym_Enter");
	}

	public static void Tutorial_Complete(int step)
	{
		Debug.Log("Flurry Tutorial_Complete" + " " + step);
	}

	public static void Tutorial_start(int step)
	{
		Debug.Log("Flurry Tutorial_start" + " " + step);
	}

	public static void GymGame_Play(string game)
	{
		Debug.Log("Flurry GymGame_Play" + " " + game);
	}

	public static void Notification(string state)
	{
		Debug.Log("Flurry Notification" + " " + state);
	}

	public static void Energy_Open(string source)
	{
		Debug.Log("Flurry Energy_Open" + " " + source);
	}

	public static void Bucks_Open(string source)
	{
		Debug.Log("Flurry Bucks_Open" + " " + source);
	}

	public static void Coins_Open(string source)
	{
		Debug.Log("Flurry Coins_Open" + " " + source);
	}

	public static void DailyBonus_Open(int day)
	{
		Debug.Log("Flurry DailyBonus_Open" + " " + day);
	}

	public static void MainMenu_Displayed_First()
	{
		Debug.Log("Flurry MainMenu_Displayed_First");
	}

	public static void Career_Win_First(int career)
	{
		Debug.Log("Flurry Career_Win_First" + " " + career);
	}

	public static void Career_Fight_Failed(int career)
	{
		Debug.Log("Flurry Career_Fight_Failed" + " " + career);
	}

	public static void All_Fight_Win(string mode, string opponentUid, string resultType)
	{
		Debug.Log("Flurry All_Fight_Win" + " " + mode + " " + opponentUid + " " + resultType);
	}

	public static void All_Fight_Failed(string mode, string opponentUid, string resultType)
	{
		Debug.Log("Flurry All_Fight_Failed" + " " + mode + " " + opponentUid + " " + resultType);
	}

	public static void Currency_Purchased(string currency, int count, string price, string source)
	{
		Debug.Log("Flurry Currency_Purchased" + " " + currency + " " + count + " " + price + " " + source);
	}

	public static void Currency_Consume(string currency, int count, string item)
	{
		Debug.Log("Flurry Currency_Consume" + " " + currency + " " + count + " " + item);
	}

	public static void Currency_Out(string currency, int count, string source)
	{
		Debug.Log("Flurry Currency_Out" + " " + currency + " " + count + " " + source);
	}
}
