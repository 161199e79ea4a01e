/// <summary>
/// The loading scene's name; unless one is stored, BoxingSceneParam.Get gives it a plain
/// BoxingSceneParam.
/// </summary>
public class BoxingLoadingScene
{
	public const string NAME = "BoxingLoading";
}
