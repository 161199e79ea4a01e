/// <summary>
/// The low main menu scene's name; BoxingSceneParam.Get has no own parameter type for it.
/// </summary>
public class BoxingMainMenuLowScene
{
	public const string NAME = "BoxingMainMenuLow";
}
