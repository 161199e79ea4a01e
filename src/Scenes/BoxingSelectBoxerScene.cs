/// <summary>
/// The BoxingSelectBoxer scene's name; its parameter holds the career and the last fight's cards.
/// </summary>
public class BoxingSelectBoxerScene
{
	public const string NAME = "BoxingSelectBoxer";
}
