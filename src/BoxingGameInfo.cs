using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Games;
using Jalrinor.Excel.Json;
using Jalrinor.GameObjects;
using Jalrinor.Components;

/// <summary>
/// Match-wide state for one boxing game: the two boxers, which one attacks or defends, the
/// attacker's strategy, and the boxer that is down or waiting.
/// </summary>
public class BoxingGameInfo : MonoBehaviour, IGameInfo
{

    /// <summary>
    /// 游戏状态
    /// </summary>
    public GameState gameState;

    /// <summary>
    /// 玩家拳手索引
    /// </summary>
    public int playerIndex;

    /// <summary>
    /// 对手拳手索引
    /// </summary>
    public int opponentIndex;

    /// <summary>
    /// 玩家拳手控制器
    /// </summary>
    public BoxerController player1BoxerController;

    /// <summary>
    /// 对手拳手控制器
    /// </summary>
    public BoxerController player2BoxerController;
    
    /// <summary>
    /// 进攻方拳手控制器
    /// </summary>
    [HideInInspector]
    public BoxerController aggressor;

    /// <summary>
    /// 防守方拳手控制器
    /// </summary>
    [HideInInspector]
    public BoxerController defender;

    /// <summary>
    /// 进攻方制定的战略
    /// </summary>
    [HideInInspector]
    public BoxerUtils.Strategy strategy;

    /// <summary>
    /// 倒地拳手
    /// </summary>
    [HideInInspector]
    public BoxerController recover;

    /// <summary>
    /// 等待者拳手
    /// </summary>
    [HideInInspector]
    public BoxerController waiter;

    /// <summary>
    /// 单件
    /// </summary>
    private static BoxingGameInfo sBoxingGameInfo;
    /// <summary>
    /// Finds or creates "_Game" only on first use, then returns the cached static. Unity's null
    /// check also treats a destroyed component as null, so a new lookup follows in that case.
    /// </summary>
    public static BoxingGameInfo GetInstance()
    {
        if (sBoxingGameInfo == null)
        {
            GameObject go = GameObjectHelper.FindOrNew("_Game");
            sBoxingGameInfo = go.Get<BoxingGameInfo>();
        }
        return sBoxingGameInfo;
    }
}
