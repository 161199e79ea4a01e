using Jalrinor.Cs;
using UnityEngine;

/// <summary>
/// Analytics state kept between runs, and the events that carry amounts.
/// </summary>
public class FlurryLoggerUtils : Singleton<FlurryLoggerUtils>
{
	// Where the shop was opened from; purchases are logged with it.
	public static string buyType;

	public bool play_first { get { return PlayerPrefs.GetInt("play_first") != 0; } set { PlayerPrefs.SetInt("play_first", value ? 1 : 0); } }
	public bool mainmenu_first { get { return PlayerPrefs.GetInt("mainmenu_first") != 0; } set { PlayerPrefs.SetInt("mainmenu_first", value ? 1 : 0); } }
	public int login_day { get { return PlayerPrefs.GetInt("login_day"); } set { PlayerPrefs.SetInt("login_day", value); } }

	public int LimitedTimeLeft()
	{
		Jalrinor.Excel.Json.LTOffer offer = Jalrinor.Excel.Json.LTOffer.Get();
		return offer == null ? 0 : (int)(offer.Start + offer.Duration - System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
	}

	public void Purchased(string currency, int count, string price)
	{
		FlurryLogger.Currency_Purchased(currency, count, price, buyType);
	}

	public void Consume(string currency, int count, string item)
	{
		FlurryLogger.Currency_Consume(currency, count, item);
	}

	public void Out(string currency, int count, string source)
	{
		FlurryLogger.Currency_Out(currency, count, source);
	}

	/// <summary>
	/// The number of the career being fought.
	/// </summary>
	public int CareerIndex()
	{
		return ((BoxingPlayingSceneParam)BoxingSceneParam.Get(BoxingPlayingScene.NAME)).career.No;
	}

	public bool GetCareerWin(int career)
	{
		return PlayerPrefs.GetInt("career_win" + career) != 0;
	}

	public void SetCareerWin(int career)
	{
		PlayerPrefs.SetInt("career_win" + career, 1);
	}
}
