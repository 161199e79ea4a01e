/// <summary>
/// The main menu scene's name, mapped by BoxingSceneParam.Get to a BoxingMainMenuParam.
/// </summary>
public class BoxingMainMenuScene
{
	public const string NAME = "BoxingMainMenu";
}
