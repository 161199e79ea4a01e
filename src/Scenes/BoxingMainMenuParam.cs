/// <summary>
/// Parameter BoxingSceneParam.Get makes for BoxingMainMenu: the SceneType it is opened for.
/// </summary>
public class BoxingMainMenuParam : BoxingSceneParam
{
	public SceneType sceneType;
}
