/*
 * Runs the rest between rounds. On activation it fades to black, spawns the round girl with a sign
 * for the next round, parks both boxers in rest poses and schedules camera cuts on the round girl.
 * A tap after four seconds, or the nine-second mark, fades again, removes the round girl, restores
 * the fight cameras and posts GameReady. Each scheduled step checks the active flag, so steps that
 * fall due after the state has left do nothing.
 */
using UnityEngine;

public class RoundRestState : BoxingFSMState {

	private GameObject roundGirlPath;
	/// <summary>
	/// Static, so every instance shares it. It is cleared at setup, set by the four-second step and
	/// cleared again by a tap, so one tap starts the round only once.
	/// </summary>
	private static bool canTap = false;

	// fsm接口方法

	public override void OnActive (Jalrinor.FSM.IFSMManager fsmManager, Jalrinor.FSM.AbsFSMState predecessor)
	{
		base.OnActive (fsmManager, predecessor);
		// Sets the game timer scale back to 1 for the rest period.
		GameTimer.TimeScale(1f);
		
		GameObject black = GameObjectPool.GetInstance().Find("black");
        // The black overlay and its children are switched on before the blackIn command runs on
        // them.
        black.SetActiveRecursively( true );
        
        BoxingUIEpic.RunUICommand( "black", "blackIn", delegate(UICommandState state) {
            
            switch(state) {
                // All setup waits for blackIn to complete, so the scene change happens behind the
                // black screen.
                case UICommandState.CompleteUICommand:
                	if (SysInfoManager.SysLevelHigh) {
                		// Low system levels load the _low variant of the round girl prefab.
                		roundGirlPath = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/Scene/RoundgirlPath");
                	} else {
                		roundGirlPath = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/Scene/RoundgirlPath_low");
                	}
                    // 找到移动动画
                    roundGirlPath.transform.Find("Roundgirl")
                        .animation["walk_01"].wrapMode = WrapMode.Loop;
                    
                    // The sign mesh hangs under the round girl's right hand, so its path follows
                    // the rig's bone chain down to it.
                    GameObject roundBrand = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/" +
                        "Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/roundbrand_01").gameObject;
                    
                    string textureName;
                    // The sign shows CurrentRound + 2, zero-padded to two digits: round 3 gives
                    // Brand_05, round 8 gives Brand_10, round 9 gives Brand_11.
                    if(RoundManager.GetInstance().CurrentRound < 8) {
                        textureName = "Brand_0" + (RoundManager.GetInstance().CurrentRound + 2).ToString();
                    } else {
                        textureName = "Brand_" + (RoundManager.GetInstance().CurrentRound + 2).ToString();
                    }
                    
					Dev.Log.D(textureName);
                    roundBrand.GetComponent<MeshRenderer>().material.mainTexture = Jalrinor.Res.ResManager.Load<Texture>("Textures/Brand/" + textureName);
                    
                    // Cleared before the delayed steps so taps are ignored until the four-second
                    // step allows them; the continue label stays hidden until then.
                    canTap = false;
                    GameObjectPool.GetInstance().FindComponent<UILabel>("rest_continue").enabled = false;
                    Jalrinor.Components.ComponentHelper.Get<TapRecognizer>(this.gameObject);
                    
                    // The fade can finish after the state has already left, so setup runs only
                    // while it is still active; else the round girl goes again.
                    if(this.active) {
                    	
                        BoxingGameInfo gameInfo = GameManager.GetInstance().gameInfo;
                        GameManager.GetInstance().gameInfo.gameState = GameState.Rest;
                        
                        Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingRoundStats(true, true));
                        Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingFight(false, true));
                        // Both boxers are disabled, moved to their rest positions and given the
                        // relax action.
                        gameInfo.aggressor.IsEnable = false;
                        gameInfo.defender.IsEnable = false;
                        
                        gameInfo.player1BoxerController.gameObject.transform.position = GameManager.player1RestPosition;
                        BoxerAnimationHelper.PlayAction(gameInfo.player1BoxerController.gameObject, BoxerUtils.Strategy.relax);
                        
                        gameInfo.player2BoxerController.gameObject.transform.position = GameManager.player2RestPosition;
                        BoxerAnimationHelper.PlayAction(gameInfo.player2BoxerController.gameObject, BoxerUtils.Strategy.relax);
                        
                        
                        // Tracking and shake are turned off so the scripted LookAt cuts control
                        // the camera; RoundStart turns them back on.
                        GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = false;
                        GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = false;
                        
                        Platform.ShowFeatureviewRect(Platform.LAND_TOP_RIGHT);
                        
                        Adunion4Unity.Instance.ShowBanner("3");
                        
                    } else {
                        // If the state left during the fade, the round girl just spawned is
                        // destroyed at once.
                        GameObject.Destroy(this.roundGirlPath);
                    }
                    
                    // Camera cuts run at 0, 4 and 8 seconds. Each places the camera at a marker
                    // and aims it at the same round girl bone. The four-second cut also enables
                    // tapping and shows the continue label.
                    Handler.GetInstance().HandleDelay(delegate(Handler.Message m) {
                        if(this.active) {
                            GameObject target = GameObjectPool.GetInstance().Find("roundgirl_camera1");
                            LookAt look = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
                            look.location = target;
                            look.target = this.roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
                            look.enabled = true;
                        }
                    }, 0f);

                    Handler.GetInstance().HandleDelay(delegate(Handler.Message m) {
                        if(this.active) {
                            GameObject target = GameObjectPool.GetInstance().Find("roundgirl_camera2");
                            LookAt look = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
                            look.location = target;
                            look.target = this.roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
                            look.enabled = true;
                            canTap = true;
                            GameObjectPool.GetInstance().FindComponent<UILabel>("rest_continue").enabled = true;
                        }
                    }, 4f);
                    
                    Handler.GetInstance().HandleDelay(delegate(Handler.Message m) {
                        if(this.active) {
                            GameObject target = GameObjectPool.GetInstance().Find("roundgirl_camera3");
                            LookAt look = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
                            look.location = target;
                            look.target = this.roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
                            look.enabled = true;
                    	}
                    }, 8f);
                    
                    // At 12 seconds the camera snaps to the round camera's pose, but only if the
                    // state is still active then.
                    Handler.GetInstance().HandleDelay(delegate(Handler.Message m) {
                        if (this.active) {
                            GameObject lcamera = GameObjectPool.GetInstance().Find("playing_camera");
                            lcamera.transform.position = GameManager.GetInstance().roundCamera.transform.position;
                            lcamera.transform.rotation = GameManager.GetInstance().roundCamera.transform.rotation;
                        }
                    }, 12f);
                    
                    // At 9 seconds the round starts on its own if no tap came first, using the
                    // same steps as OnTap.
                    Handler.GetInstance().HandleDelay(delegate(Handler.Message m) {
                        if(this.active) {
                            RoundStart();
                            OnInactive(fsmManager, null);
                            Platform.HideFeatureview();
                        }
                    }, 9f);
                    
                    // Fades the black screen out so the round girl can be seen; nothing waits for
                    // this fade to finish.
                    BoxingUIEpic.RunUICommand( "black", "blackOut", delegate(UICommandState astate) {
                        switch(astate) {
			                case UICommandState.CompleteUICommand:
			                	break;
			            }
                    });
                    
                    break;
            }
        });
		
		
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
	
	public void OnTap(TapGesture gesture) {
		// Acts only while the state is active and tapping has been allowed by the four-second
		// step.
		if(active && canTap) {
			canTap = false;
			RoundStart();
			OnInactive(fsmManager, null);
			Platform.HideFeatureview();
        }
	}
	
	/// <summary>
	/// Fades to black, then behind the screen stops the LookAt and destroys the round girl. It runs
	/// the round-stats command, posts GameReady and re-enables camera tracking and shake before
	/// fading out.
	/// </summary>
	private void RoundStart() {
		GameObject black = GameObjectPool.GetInstance().Find("black");
        black.SetActiveRecursively( true );
        
        BoxingUIEpic.RunUICommand( "black", "blackIn", (UICommandState state) => {
            
            switch(state) {
                case UICommandState.CompleteUICommand:
                    LookAt look = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
                    look.enabled = false;
                    GameObject.Destroy(this.roundGirlPath);
                    Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingRoundStats(false, true));
                    GameEvent.Post(GameEvent.GameEventType.GameReady);
                    GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = true;
                    GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = true;
                    BoxingUIEpic.RunUICommand( "black", "blackOut", (UICommandState astate) => {
                        switch(astate) {
			                case UICommandState.CompleteUICommand:
			                	break;
			            }
                    });
                    break;
            }
        });
		
	}
	
}
