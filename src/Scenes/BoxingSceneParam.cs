using System;
using Jalrinor.Scenes;

/// <summary>
/// Base of the game's scene parameters. Get hands back the parameter stored for a scene, or a new
/// one of that scene's type.
/// </summary>
public class BoxingSceneParam : SceneParam
{
	public static SceneParam Get(string sceneName)
	{
		SceneParam param = SceneManager.GetInstance().GetSceneParams(sceneName);
		if (param != null) {
			return param;
		}
		switch (sceneName) {
		case BoxingSelectBoxerScene.NAME:
			return new BoxingSelectBoxerParam();
		case BoxingBoxerScene.NAME:
			return new BoxingBoxerSceneParam();
		case BoxingMainMenuScene.NAME:
			return new BoxingMainMenuParam();
		case BoxingGymScene.NAME:
			return new BoxingGymSceneParam();
		case BoxingPlayingScene.NAME:
			return new BoxingPlayingSceneParam();
		}
		return new BoxingSceneParam();
	}

	public static void Get(string sceneName, Action<SceneParam> onGot)
	{
		onGot(Get(sceneName));
	}
}
