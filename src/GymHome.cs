/*
 * Command that leaves the gym for the main menu in quick-play mode, fading to black and loading
 * through the loading scene.
 */
using UnityEngine;
using Jalrinor.Scenes;

public class GymHome : BoxingCommand
{

    //****************************************
    // 方法 - 公共方法
    //****************************************

    /// <summary>
    /// 执行
    /// </summary>
    public override void Execute(Commander commander, object obj)
    {
        BoxingSceneParam.Get("BoxingMainMenu", delegate(SceneParam sceneParam)
        {
            // Time scale is reset to 1 so the menu does not inherit a paused or slowed game.
            Time.timeScale = 1;

            BoxingMainMenuParam mainMenuParam = sceneParam as BoxingMainMenuParam;
            mainMenuParam.sceneType = SceneType.QuickPlay;
            SceneManager.GetInstance().SetSceneParams("BoxingMainMenu", mainMenuParam);

            BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
            {
                // The scene load starts only after the black fade-in ends.
                if (state == UICommandState.End)
                {
                    SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
                }
            });

            // Ends the command right after the fade starts, inside the parameter callback, without
            // waiting for the load.
            OnExecuteEnd(commander, obj);
        });
    }
}
