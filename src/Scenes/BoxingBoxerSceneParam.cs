/// <summary>
/// Parameter made for the BoxingBoxer scene: the SceneType it is opened for.
/// </summary>
public class BoxingBoxerSceneParam : BoxingSceneParam
{
	public SceneType sceneType;
}
