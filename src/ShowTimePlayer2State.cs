/*
 * Passes straight through show time: activation relaxes player1, moves player2 to its waiting
 * spot, posts GameStart and deactivates the state.
 */
using UnityEngine;

public class ShowTimePlayer2State : BoxingFSMState {

	public ShowTimePlayer2State() : base () {
	}

	public override void OnActive (Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState predecessor)
	{
		base.OnActive (fsmManager, predecessor);
		GameStart();
		OnInactive(fsmManager, null);
	}

	public override void OnInactive (Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState inferior)
	{
		base.OnInactive (fsmManager, inferior);
	}
	
	public override void OnActiveDone (Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState predecessor)
	{
	}
	
	public override void OnInactiveDone (Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState inferior)
	{
	}

	public override void OnCreate ()
    {
    }

	public override void OnDestroy ()
    {
    }
	
	/// <summary>
	/// Runs the same start and deactivation if a tap arrives while the state is still active.
	/// </summary>
	public void OnTap(TapGesture gesture) {
		if(active) {
            GameStart();
            OnInactive(fsmManager, null);
        }
	}
	
	/// <summary>
	/// Player1 gets the relax action and player2 is moved to its waiting position before GameStart
	/// is posted.
	/// </summary>
	private void GameStart() {
        // 重置游戏
        GameObject player1 = GameObjectPool.GetInstance().Find("player1");
        GameObject player2 = GameObjectPool.GetInstance().Find("player2");
        
        BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.relax);
        player2.transform.position = GameManager.player2WaitingPosition;

        GameEvent.Post(GameEvent.GameEventType.GameStart);
	}
	

}
