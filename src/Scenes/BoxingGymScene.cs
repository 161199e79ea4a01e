/// <summary>
/// The BoxingGym scene's name; BoxingSceneParam.Get gives it a BoxingGymSceneParam.
/// </summary>
public class BoxingGymScene
{
	public const string NAME = "BoxingGym";
}
