using Jalrinor.Cs;

/// <summary>
/// What the game remembers while it runs, and forgets on the next start.
/// </summary>
public class BoxingMem : Singleton<BoxingMem>
{
	public bool showCareer;
	public bool firstOpen;
	public bool firstAd = true;
	public int playTimes;
}
