/// <summary>
/// The BoxingPlaying scene's name; BoxingSceneParam.Get makes a BoxingPlayingSceneParam for it.
/// </summary>
public class BoxingPlayingScene
{
	public const string NAME = "BoxingPlaying";
}
