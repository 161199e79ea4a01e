/*
 * Event payload posted through the EventManager for match flow: an event type plus an optional
 * boxer index. The static Post helpers build the event and post it at once or after a delay. For a
 * delay, the seconds and a MonoBehaviour are handed to the EventManager.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Events;

public class GameEvent : IEvent
{
    /// <summary>
    /// Kinds of match event: clinch, health and stamina, knock-down and recovery, distance, player
    /// actions, game flow, round flow and time speed. Listeners switch on this value.
    /// </summary>
    public enum GameEventType
    {
        // 超出架势条件
        ClinchReady,
        // 架势条件不满足
        ClinchUnready,
        // 架势成功
        ClinchSuccess,
        // 架势失败
        ClinchFailed,
        /// <summary>
        /// Player health low.
        /// </summary>
        PlayerHealthLow,
        /// <summary>
        /// Player health normal.
        /// </summary> 
        PlayerHealthNormal,
        /// <summary>
        /// Player stamina low.
        /// </summary>
        PlayerStaminaLow,
        /// <summary>
        /// Player stamian normal.
        /// </summary>
        PlayerStaminaNormal,
        /// <summary>
        /// Knock down the specified playerIndex.
        /// </summary>
        KnockDown,
        /// <summary>
        /// 倒地恢复事件
        /// </summary>
        Recover, RecoverPrepare, RecoverStart, RecoverSuccess, RecoverSuccessBefore3, RecoverFailed, RecoverTimeup, RecoverGuideSuccess,
        /// <summary>
        /// Distance results name player 1, player 2, a draw, or off.
        /// </summary>
        DistancePlayer1, DistancePlayer2, DistanceDraw, DistanceOff,
        PlayerClinch,
        PlayerBlock, PlayerBlockCancel,
        PlayerNormal,
        PlayerRagePunch,
        PlayerDodge, PlayerDodgeLeft, PlayerDodgeRight,
        PlayerBlockBroken,
        PlayerRagePunchOn, PlayerRagePunchStart, PlayerRagePunchOff,
        PlayerHealthChange,
        OpponentClinch,
        
        /// <summary>
        /// Init the specified playerIndex.
        /// </summary>
        GameInit, GameReset, GameReady, GameStart, GameOver, GameOverResult, GameRest, GameResult, GameReplay, GamePause, GameContinue, GameToggle, 
        GameTimeUp, 
        ShowTimePlayer1, ShowTimePlayer2,
        RoundStartPrepare, RoundStart, RoundOver,
        /// <summary>
        /// Time control
        /// </summary>
        TimeSlow, TimeQuick, TimeNormal
    };

    public GameEventType eventType;

    /// <summary>
    /// Stays -1 when the event is built without a player index, so listeners can tell that no boxer
    /// was given.
    /// </summary>
    public int playerIndex = -1;

    public GameEvent(GameEventType eventType)
    {
        this.eventType = eventType;
    }

    public GameEvent(GameEventType eventType, int playerIndex)
    {
        this.eventType = eventType;
        this.playerIndex = playerIndex;
    }

    public static void Post(GameEventType eventType)
    {
        EventManager.GetInstance().Post(new GameEvent(eventType));
    }

    public static void Post(GameEventType eventType, int playerIndex)
    {
        EventManager.GetInstance().Post(new GameEvent(eventType, playerIndex));
    }

    /// <summary>
    /// Delayed variants pass the delay in seconds and the MonoBehaviour that the EventManager
    /// receives for the delayed post.
    /// </summary>
    public static void Post(GameEventType eventType, float delaySec, MonoBehaviour mono)
    {
        EventManager.GetInstance().Post(new GameEvent(eventType), delaySec, mono);
    }

    public static void Post(GameEventType eventType, int playerIndex, float delaySec, MonoBehaviour mono)
    {
        EventManager.GetInstance().Post(new GameEvent(eventType, playerIndex), delaySec, mono);
    }
}
