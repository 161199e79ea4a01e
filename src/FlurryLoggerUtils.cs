using Jalrinor.Cs;

/// <summary>
/// Analytics state kept between runs, and the events that carry amounts.
/// </summary>
public class FlurryLoggerUtils : Singleton<FlurryLoggerUtils>
{
	public static string buyType;

	public bool play_first;
	public bool mainmenu_first;
	public int login_day { get { return UnityEngine.PlayerPrefs.GetInt("login_day"); } set { UnityEngine.PlayerPrefs.SetInt("login_day", value); } }

	public int LimitedTimeLeft()
	{
		Jalrinor.Excel.Json.LTOffer offer = Jalrinor.Excel.Json.LTOffer.Get();
		return offer == null ? 0 : (int)(offer.Start + offer.Duration - System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
	}

	public void Purchased(string currency, int count, string price)
	{
	}

	public void Consume(string currency, int count, string item)
	{
	}

	public void Out(string currency, int count, string source)
	{
	}

	public int CareerIndex()
	{
		return 0;
	}

	public bool GetCareerWin(int career)
	{
		return false;
	}

	public void SetCareerWin(int career)
	{
	}
}
