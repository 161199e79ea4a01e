// Stand-in for the maker's scene module (Jalrinor.Scenes): parameters kept by scene name, and a
// load that shows the loading scene first and then the target scene in a later frame.
using System.Collections.Generic;
using Jalrinor.Cs;
using UnityEngine;

namespace Jalrinor.Scenes
{
	public class SceneParam
	{
	}

	public class SceneManager : Singleton<SceneManager>
	{
		private readonly Dictionary<string, SceneParam> sceneParams = new Dictionary<string, SceneParam>();

		public void SetSceneParams(string sceneName, SceneParam param)
		{
			sceneParams[sceneName] = param;
		}

		public SceneParam GetSceneParams(string sceneName)
		{
			SceneParam param;
			return sceneParams.TryGetValue(sceneName, out param) ? param : null;
		}

		// The caller may not survive the loading scene, so the target load is left to Handler.
		public void LoadLevelAsync(string loadingScene, string targetScene, MonoBehaviour host)
		{
			Application.LoadLevel(loadingScene);
			Handler.GetInstance().HandleDelay(message => Application.LoadLevel(targetScene), 0);
		}
	}
}
