/// <summary>
/// The black fade's effect.
/// </summary>
public class UICommandBlack
{
	public const string NAME = "blackIn";
}
