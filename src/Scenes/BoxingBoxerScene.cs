/// <summary>
/// The BoxingBoxer scene's name, which BoxingSceneParam.Get maps to a BoxingBoxerSceneParam.
/// </summary>
public class BoxingBoxerScene
{
	public const string NAME = "BoxingBoxer";
}
