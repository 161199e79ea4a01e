/*
 * Command that moves from the gym to the boxer scene in gym mode. It gets the scene parameters,
 * sets the mode, fades to black and loads through the loading scene once the fade ends. The
 * command ends without waiting for the load.
 */
using UnityEngine;
using Jalrinor.Scenes;

public class GymNext : BoxingCommand
{
    public override void Execute(Commander commander, object obj)
    {
        BoxingSceneParam.Get("BoxingBoxer", delegate(SceneParam sceneParam)
        {
            BoxingBoxerSceneParam boxerSceneParam = sceneParam as BoxingBoxerSceneParam;
            boxerSceneParam.sceneType = SceneType.Gym;
            SceneManager.GetInstance().SetSceneParams("BoxingBoxer", boxerSceneParam);

            BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
            {
                if (state == UICommandState.End)
                {
                    SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingBoxer", commander);
                }
            });

            OnExecuteEnd(commander, obj);
        });
    }
}
