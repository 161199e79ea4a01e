using Jalrinor.Cs;

/// <summary>
/// Analytics state kept between runs, and the events that carry amounts.
/// </summary>
public class FlurryLoggerUtils : Singleton<FlurryLoggerUtils>
{
	public static string buyType;

	public bool play_first;
	public bool mainmenu_first;
	public int login_day;

	public int LimitedTimeLeft()
	{
		return 0;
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
