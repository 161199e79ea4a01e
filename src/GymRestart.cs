/*
 * Command that resumes play by posting GameContinue and hiding the paused panel with all its
 * children.
 */
using UnityEngine;


public class GymRestart : BoxingCommand
{

    //****************************************
    // 方法 - 公共方法
    //****************************************

    /// <summary>
    /// 执行
    /// </summary>
    public override void Execute(Commander commander, object obj)
    {
        GameEvent.Post(GameEvent.GameEventType.GameContinue);

        goPool.Find("pausedpanel").SetActiveRecursively(false);

        OnExecuteEnd(commander, obj);
    }
}
