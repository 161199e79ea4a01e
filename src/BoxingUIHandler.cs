/*
 * Turns named UI button events from the boxing game's menus, gym and fight screens into panel
 * changes, commands and purchases, and also handles the hardware back key. OnHandleAction switches
 * on the UIEvent's name and either calls the BoxingUIEpic panel wrappers (Assist, Retire, Usurp,
 * Suppress) or runs an AbsCommand through the Commander singleton, setting ret for most names it
 * handles. Update watches Escape and acts on the first case that matches in a priority chain over
 * the loaded scene, the game timer, Time.timeScale and the current potentate. The store, currency
 * and energy events registered in Start feed back into this class: a StoreEvent becomes a
 * CurrencyEvent, which opens a currency panel, and an EnergyEvent of type "not" opens the energy
 * panel.
 */
using Jalrinor.Achievements;
using Jalrinor.Events;
using Jalrinor.Stores;
using Jalrinor.UI;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.Boxing.Stores;
using Jalrinor.Excel.Json;
using Jalrinor.IO;
using UnityEngine;

public class BoxingUIHandler : UIHandler
{
	/// <summary>
	/// Real time of the last accepted Escape press, used by Update to debounce the back key. It
	/// starts at 0, so a press in the first 0.6 seconds after startup is ignored.
	/// </summary>
	private float backKeyTime;
	/// <summary>
	/// When true, Buy credits currency straight to the local database and plays the gain animation
	/// instead of calling Platform.Purchase. It is initialised to false and nothing here sets it.
	/// </summary>
	private bool debugPurchase = false;
	
	/// <summary>
	/// Selects which currency panel Show opens. Bucks is the first member, so it is also the
	/// default value of a new CurrencyEvent's currency field.
	/// </summary>
	public enum Currency
	{
		Bucks,
		Coins
	}
	
	/// <summary>
	/// Asks for a currency panel. value is an origin tag such as "PlusButton", "Energy" or a store
	/// pid, and Show passes it to the log call only when it is non-empty.
	/// </summary>
	public class CurrencyEvent : IEvent
	{
		public Currency currency;
		public string value;
	}
	
	/// <summary>
	/// Registers the four handlers that OnDestroy removes. The two lists must stay in step, or the
	/// EventManager keeps delegates that point at a destroyed component.
	/// </summary>
	void Start ()
	{
		EventManager.GetInstance ().Register<Jalrinor.Achievements.AbsAchievementEvent> (OnAchievementEvent);
		EventManager.GetInstance ().Register<StoreEvent> (OnStoreEvent);
		EventManager.GetInstance ().Register<CurrencyEvent> (OnCurrencyEvent);
		EventManager.GetInstance ().Register<EnergyEvent> (OnEnergyEvent);
	}
	
	void OnDestroy ()
	{
		EventManager.GetInstance ().Unregister<Jalrinor.Achievements.AbsAchievementEvent> (OnAchievementEvent);
		EventManager.GetInstance ().Unregister<StoreEvent> (OnStoreEvent);
		EventManager.GetInstance ().Unregister<CurrencyEvent> (OnCurrencyEvent);
		EventManager.GetInstance ().Unregister<EnergyEvent> (OnEnergyEvent);
	}

	/// <summary>
	/// Each case is keyed on the GameObject name of the pressed control, and several names can
	/// share a case, such as an arrow and its background. Cases that end without setting ret, for
	/// example the quit buttons, btn_rn_next, btn_rn_restart and the energy buttons, return false.
	/// </summary>
	protected override bool OnHandleAction (UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		bool ret = false;

	
		switch (uiEvent.name) {
		
		case "btn_mm_achieve":
			// Assist/Retire pairs open and close a panel by its CharacterName, and Usurp and
			// Suppress call the BoxingUIEpic methods of the same names.
			Assist (BoxingUIEpic.CharacterName.Achieve);
			ret = true;
			break;
		case "close_achievement":
			Retire (BoxingUIEpic.CharacterName.Achieve);
			ret = true;
			break;

		case "btn_mm_limited":
			Assist (BoxingUIEpic.CharacterName.Limited);
			FlurryLogger.LimitedOffer_Open (FlurryLoggerUtils.GetInstance ().LimitedTimeLeft (), "Lobby");
			ret = true;
			break;
		case "close_limited":
			Retire (BoxingUIEpic.CharacterName.Limited);
			ret = true;
			break;
		case "btn_ltobuy":
			Execute (new LimitedBuy (LTOffer.Get()));
			ret = true;
			break;

		case "btn_quit_yes":
			// The RetireType passed as info tells the QuitGame panel which of its three buttons
			// closed it.
			Retire (BoxingUIEpic.CharacterName.QuitGame, QuitGameCharc.RetireType.Yes);
			break;
		case "btn_quit_moregames":
			Retire (BoxingUIEpic.CharacterName.QuitGame, QuitGameCharc.RetireType.MoreGames);
			break;
		case "btn_quit_no":
			Retire (BoxingUIEpic.CharacterName.QuitGame, QuitGameCharc.RetireType.No);
			break;
			
		case "btn_mm_career":
			// Career, quick play, profile and gym are ignored unless MainMenu is the current
			// potentate. The potentate null check must come first, because Name is read from it.
			if(BoxingUIEpic.GetInstance().potentate!=null&&BoxingUIEpic.CharacterName.MainMenu.Equals(BoxingUIEpic.GetInstance().potentate.Name))
			{
				Usurp(BoxingUIEpic.CharacterName.CareerMap);
				ret = true;
				FlurryLogger.Career_Enter();
				Adunion4Unity.Instance.ShowFullScreenAd("13");
			}
			break;	
			
		case "btn_mm_quickplay":
		case "btn_mm_profile":
		case "btn_mm_gym":
			if(BoxingUIEpic.GetInstance().potentate!=null&&BoxingUIEpic.CharacterName.MainMenu.Equals(BoxingUIEpic.GetInstance().potentate.Name))
			{
				// Every branch below follows the same order: store scene params for the target
				// scene, run the Black UI command, and start loading the level only from the
				// command's callback once it reports UICommandState.End. The params have to be set
				// before the load starts, so that the target scene can read them.
				SceneManager sceneManager = SceneManager.GetInstance ();
				switch(uiEvent.name)
				{
					case "btn_mm_quickplay":{
						BoxingSelectBoxerParam sceneParam=new BoxingSelectBoxerParam();
						sceneParam.sceneType=SceneType.QuickPlay;
						sceneManager.SetSceneParams(BoxingSelectBoxerScene.NAME,sceneParam);
						BoxingUIEpic.RunUICommand(BoxingUIEpic.CharacterName.Black,UICommandBlack.NAME,delegate (UICommandState state) {
							switch(state) {
								case UICommandState.End:
									// The loading scene receives the target scene name and the
									// Commander instance. sceneManager is captured by the
									// delegate, so the load runs after this handler has already
									// returned.
									sceneManager.LoadLevelAsync (BoxingLoadingScene.NAME, BoxingSelectBoxerScene.NAME, SingletonScript<Commander>.GetInstance ());
									break;
							}});
						ret = true;
						// play_first makes MainMenu_Play_First log once. Later quick plays log
						// only QuickFight_Enter.
						if(!FlurryLoggerUtils.GetInstance().play_first)
						{
							FlurryLogger.MainMenu_Play_First();
							FlurryLoggerUtils.GetInstance().play_first = true;
						}
						FlurryLogger.QuickFight_Enter();
						Adunion4Unity.Instance.ShowFullScreenAd("14");
					}
						break;
					case "btn_mm_profile":{
						BoxingBoxerSceneParam sceneParam=new BoxingBoxerSceneParam();
						sceneParam.sceneType=SceneType.Profile;
						sceneManager.SetSceneParams(BoxingBoxerScene.NAME,sceneParam);
						BoxingUIEpic.RunUICommand(BoxingUIEpic.CharacterName.Black,UICommandBlack.NAME,delegate (UICommandState state) {
							switch(state) {
								case UICommandState.End:
									sceneManager.LoadLevelAsync (BoxingLoadingScene.NAME, BoxingBoxerScene.NAME, SingletonScript<Commander>.GetInstance ());
									break;
							}});
						ret = true;
						FlurryLogger.Profile_Enter();
						Adunion4Unity.Instance.ShowFullScreenAd("11");
					}
						break;
					case "btn_mm_gym":
						// Sets gymOnce before the gym scene is loaded.
						BoxingPref.GetInstance().gymOnce = true;
						BoxingBoxerSceneParam sceneParam1=new BoxingBoxerSceneParam();
						sceneParam1.sceneType=SceneType.Gym;
						sceneManager.SetSceneParams(BoxingBoxerScene.NAME,sceneParam1);
						BoxingUIEpic.RunUICommand(BoxingUIEpic.CharacterName.Black,UICommandBlack.NAME,delegate (UICommandState state) {
						switch(state) {
							case UICommandState.End:
								sceneManager.LoadLevelAsync (BoxingLoadingScene.NAME, BoxingBoxerScene.NAME, SingletonScript<Commander>.GetInstance ());
								break;
							}});
						ret = true;
						FlurryLogger.Gym_Enter();
						Adunion4Unity.Instance.ShowFullScreenAd("12");
						break;
				}
			}
			break;
		
		case "arrows01_career":
		case "arrows02_career":
			Execute (new CareerNext(true));
			ret = true;
			break;			
		case "inv_arrows03_career":
		case "inv_arrows04_career":
			Execute (new CareerNext(false));
			ret = true;
			break;
			
		case "career_next":
			Execute (new CareerPlay());
			ret = true;
			break;
		
		case "btn_ss_next":
			// Reads the scene shown at the gallery's current index. A locked scene posts a
			// LockedSceneEvent through SceneLocked, and an unlocked or null scene moves on to
			// quick play boxer selection.
			UISceneSelector sceneSelector=GameObjectPool.GetInstance().FindComponent<UISceneSelector>("Scene");
			UIGallery uiGallery=GameObjectPool.GetInstance().FindComponent<UIGallery>("scene_uigallery");
			global::Jalrinor.Excel.Json.Scene scene=sceneSelector.GetItem(uiGallery.currentIndex);
			if(scene!=null&&scene.Locked)
			{
				SceneLocked (scene);
				ret=true;
			}else{
				Usurp(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
				ret=true;
			}
			break;
		case "btn11selectring":
			Execute (new SelectSceneBack());
			ret=true;
			break;
		case "inv_arrows03r":
		case "inv_arrows04r":
			Execute (new SelectSceneNext(false));
			ret=true;
			break;
		case "arrows01r":
		case "arrows02r":
			Execute (new SelectSceneNext(true));
			ret=true;
			break;
		case "arrows11":
		case "arrows11bg":
			Execute (new RoundCountNext(true));
			ret=true;
			break;
		case "inv_arrows12":
		case "inv_arrows12bg":
			Execute (new RoundCountNext(false));
			ret=true;
			break;
		case "arrows13":
		case "arrows13bg":
			Execute (new RoundTimeNext(true));
			ret=true;
			break;
		case "inv_arrows14":
		case "inv_arrows14bg":
			Execute (new RoundTimeNext(false));
			ret=true;
			break;
		case "btn11selectboxer":
			// The scene type decides where back goes. QuickPlay only suppresses the select-boxer
			// panel, while Career and CareerLoop set showCareer before SelectSceneBack runs.
			BoxingSelectBoxerParam sceneParamSB=BoxingSelectBoxerParam.Get(BoxingSelectBoxerScene.NAME)as BoxingSelectBoxerParam;
			if(sceneParamSB.sceneType==SceneType.QuickPlay)
			{
				Suppress();
			}else{
				if(sceneParamSB.sceneType==SceneType.Career||sceneParamSB.sceneType==SceneType.CareerLoop)
				{
					BoxingMem.GetInstance().showCareer=true;
				}
				Execute (new SelectSceneBack());
			}
			ret=true;
			break;
		case "fight01":
			// Both players' current boxers are checked before any energy is spent. A locked one
			// shows the lock notice and returns true at once, so DecreaseEnergy is never reached.
			UIPlayerSelector uips1=GameObjectPool.GetInstance().FindComponent<UIPlayerSelector>("UIPlayer1");
			UIPlayerSelector uips2=GameObjectPool.GetInstance().FindComponent<UIPlayerSelector>("UIPlayer2");
			if(uips1.Current().boxer.Locked)
			{
				SelectBoxerNext.BoxerLocked(uips1.Current());
				return true;
			}
			if(uips2.Current().boxer.Locked)
			{
				SelectBoxerNext.BoxerLocked(uips2.Current());
				return true;
			}
			// DecreaseEnergy returns false when the fight cannot be paid for. In that case an
			// EnergyEvent "not" is posted, and OnEnergyEvent answers it by opening the Energy
			// panel.
			if(BoxingPref.DecreaseEnergy())
			{
					Execute (new SelectBoxerNext());
					// "update" equals EnergyEvent.UPDATE. OnEnergyEvent ignores it, and only other
					// listeners act on it.
					EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent("update"));
					// Logs Tutorial_Complete(25) only on the first paid fight, and playedCount
					// grows on every paid fight.
					if(!BoxingPref.GetInstance().playedOnce)
					{
						BoxingPref.GetInstance().playedOnce=true;
						FlurryLogger.Tutorial_Complete(25);
					}
					BoxingPref.GetInstance().playedCount++;
				
			}else{
				EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent("not"));
			}
			ret=true;
			break;
		case "inv_arrows03":
		case "inv_arrows04":
			Execute (new Player1Left());
			ret=true;
			break;
		case "arrows01":
		case "arrows02":
			Execute (new Player1Right());
			ret=true;
			break;
		case "inv_arrows07":
		case "inv_arrows08":
			Execute (new Player2Left());
			ret=true;
			break;
		case "arrows05":
		case "arrows06":
			Execute (new Player2Right());
			ret=true;
			break;

		case "lock01":
			Execute (new BoxerLocked(1));
			ret=true;
			break;
		case "lock02":
			Execute (new BoxerLocked(2));
			ret=true;
			break;
			
		case "showRank":
			Usurp(BoxingUIEpic.CharacterName.SelectBoxerRank);
			ret=true;
			break;
		case "btn11rank":
			Suppress();
			ret=true;
			break;
		case "btn11ranknext":
			Execute (new SelectBoxerRankBack());
			break;
		
		case "btn_rn_next":
			Execute (new SelectBoxerRankNext(uiEvent));
			break;
		
		case "btn_rn_restart":
			// Resets the career, writes it to the database, and then puts the reset career back
			// into the select-boxer params before the career selection panel is shown again.
			BoxingSelectBoxerParam sceneParamBtnRestart=(BoxingSelectBoxerParam)BoxingSceneParam.Get(BoxingSelectBoxerScene.NAME);
			CareerManager cm=new CareerManager(sceneParamBtnRestart.career);

			cm.Reset();
			BoxingSqlite.GetInstance().Update(cm);
			
			sceneParamBtnRestart.career=cm.career;
			SceneManager.GetInstance().SetSceneParams(BoxingSelectBoxerScene.NAME,sceneParamBtnRestart);
			Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
			break;
		
		case "btn_careerdone":
		case "close_careerdone":
			Retire(BoxingUIEpic.CharacterName.CareerDone);
			break;
		case "btn11finalstats":
			Execute (new FinalStatsBack());
			ret=true;
			break;
		case "fight02":
			// Follows the same energy sequence as fight01, but without the locked-boxer checks.
			if(BoxingPref.DecreaseEnergy())
			{
					Execute (new FinalStatsFightAgain());
					EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent("update"));
					if(!BoxingPref.GetInstance().playedOnce)
					{
						BoxingPref.GetInstance().playedOnce=true;
						FlurryLogger.Tutorial_Complete(25);
					}
					BoxingPref.GetInstance().playedCount++;
			}else{
				EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent("not"));
			}
			ret=true;
			break;
		case "btn_newmatch":
			Usurp(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
			ret=true;
			break;
		case "btn_options":
			Usurp(BoxingUIEpic.CharacterName.Options);
			ret=true;
			break;
		case "btn11options":
			Suppress();
			ret=true;
			break;
		case "btn_credits":
			Assist (BoxingUIEpic.CharacterName.Credits);
			ret=true;
			break;
		case "close_credits":
			Retire(BoxingUIEpic.CharacterName.Credits);
			ret=true;
			break;
		
		// The plus buttons and frames beside each balance open the matching currency panel with
		// the origin tag "PlusButton".
		case "btn21":
		case "frame01":
		case "money01":
			BuyCurrency(Currency.Bucks);
			ret=true;
			break;
		case "btn22":
		case "frame02":
		case "coin01":
			BuyCurrency(Currency.Coins);
			ret=true;
			break;
		case "btn_buycurrency":
			// Starts a purchase using the UICurrency attached to the pressed button, which is why
			// the whole UIEvent is passed on.
			Buy(uiEvent);
			ret=true;
			break;
		
		// The second name of each training pair is its frame, and the log string names the
		// exercise.
		case "training03":
		case "frame63":
			Execute (new BoxerTraining(GymExercise.ExerciseType.ReflexBag));
			ret=true;
			FlurryLogger.GymGame_Play("SpeedBa");
			break;
		case "training01":
		case "frame61":
			Execute (new BoxerTraining(GymExercise.ExerciseType.Sandbag));
			ret=true;
			FlurryLogger.GymGame_Play("HeavyBag");
			break;
		case "training02":
		case "frame62":
			Execute (new BoxerTraining(GymExercise.ExerciseType.Squat));
			ret=true;
			FlurryLogger.GymGame_Play("DeepSquat");
			break;
		case "btn11gym":
		case "btn11profile":
			Execute (new BoxerBack());
			ret=true;
			break;
		case "pr_next":
			Execute (new BoxerBack());
			ret=true;
			FlurryLogger.Tutorial_Complete(24);
			break;
		case "arrows2":
			Execute (new ProfileLast());
			ret=true;
			break;
		case "inv_arrows3":
			Execute (new ProfileNext());
			ret=true;
			break;
		case "beltframe01":
			Execute (new ProfileChoose(14));
			ret=true;
			break;
		case "addexp01":
		case "addexp02":
		case "addexp03":
		case "addexp04":
		case "addexp05":
			// The button name itself is passed to BoxerPaymentTraining, so addexp01 through
			// addexp05 share one case.
			Execute (new BoxerPaymentTraining(uiEvent.name));
			ret=true;
			break;
			
		// Skill and RagePunch take turns: opening one retires the other. The info value 1 or 2
		// passed to Skill matches the rage punch slot that was pressed.
		case "skill01":
		case "frame50":
			Retire (BoxingUIEpic.CharacterName.Skill);
			Assist (BoxingUIEpic.CharacterName.RagePunch);
			ret=true;
			break;
		case "ragepunch01":
		case "frame51":
		case "ragepunch01_add":
			Retire (BoxingUIEpic.CharacterName.RagePunch);
			Assist (BoxingUIEpic.CharacterName.Skill,1);
			ret=true;
			break;
		case "ragepunch02":
		case "frame52":
		case "ragepunch02_add":
		case "ragepunch02_lock":
			// Slot 2 opens SkillLocked while skillLocked is set, and only an unlocked slot goes on
			// to the Skill panel.
			if(BoxingPref.GetInstance().skillLocked)
			{
				Assist ( BoxingUIEpic.CharacterName.SkillLocked);
			}else{
				Retire (BoxingUIEpic.CharacterName.RagePunch);
				Assist (BoxingUIEpic.CharacterName.Skill, 2);
			}
			ret=true;
			break;
			
		case "close_skill":
			Retire(BoxingUIEpic.CharacterName.Skill);
			ret=true;
			break;
		case "close_punch":
			Retire(BoxingUIEpic.CharacterName.RagePunch);
			ret=true;
			break;
		case "btn_skilllocked":
			// When store currency 1 covers GlobalHelper.UnlockSkillSlotBucks, the price is taken,
			// the slot is unlocked and the panels swap as for an unlocked slot.
			if(BoxingStore.GetInstance().GetCurrency(1)>=GlobalHelper.UnlockSkillSlotBucks)
			{
				Retire (BoxingUIEpic.CharacterName.SkillLocked);
				BoxingStore.GetInstance().DecreaseCurrency(1,(int)GlobalHelper.UnlockSkillSlotBucks);
				BoxingPref.GetInstance().skillLocked=false;
				Retire (BoxingUIEpic.CharacterName.RagePunch);
				Assist (BoxingUIEpic.CharacterName.Skill,2);
				SoundManager.GetInstance().PlayEffect("fx_purchased");
				FlurryLoggerUtils.GetInstance().Consume("Bucks",(int)GlobalHelper.UnlockSkillSlotBucks,"SkillLocked");
            }else{
				// When the balance is too low, a StoreEvent of type Bucks with value "Bucks" and
				// pid "SkillLocked" is posted. OnStoreEvent turns it into a Bucks CurrencyEvent
				// with value "SkillLocked", and Show then opens CurrencyBucks and logs that
				// origin.
				StoreEvent storeEvent=new StoreEvent();
				storeEvent.storeEventType=StoreEventType.Bucks;
				storeEvent.value="Bucks";
				storeEvent.pid="SkillLocked";
				EventManager.GetInstance().Post(storeEvent);
			}
			ret=true;
            break;
			
		case "close_skilllocked":
			Retire(BoxingUIEpic.CharacterName.SkillLocked);
			ret=true;
            break;
		
		case "btn_gym_pp_continue":
			Suppress();
			Platform.HideFeatureview();
			ret=true;
			break;
		case "btn_gym_pp_home":
			Execute (new GymHome());
			Platform.HideFeatureview();
			ret=true;
			break;
		case "pause_gym":
		case "pause_bg_gym":
			Usurp(BoxingUIEpic.CharacterName.GymPause);
			ret=true;
			break;
		case "btn_gym_next":
			// The first press of next in the gym shows the notification guide and sets
			// tutorialNotification. Only later presses run GymNext.
			if(!BoxingPref.GetInstance().tutorialNotification)
			{
				BoxingPref.GetInstance().tutorialNotification=true;
				Assist (BoxingUIEpic.CharacterName.NotificationGuide);
			}else{
				Execute (new GymNext());
			}
			ret=true;
			break;
		case "bg103gym":
		case "bg104gym":
			Execute (new PlayingPauseMusic());
			ret=true;
			break;
		case "bg101gym":
		case "bg102gym":
			Execute (new PlayingPauseSound());
			ret=true;
			break;
		case "help_gym":
			Assist(BoxingUIEpic.CharacterName.GymPauseGuide);
			break;
		case "close_notificationguide":
			Retire (BoxingUIEpic.CharacterName.NotificationGuide);
			ret=true;
			FlurryLogger.Notification("Gym_Off");
            break;
		case "btn_notificationguide":
			Execute (new NotificationShow(true));
			Retire (BoxingUIEpic.CharacterName.NotificationGuide);
			ret=true;
			FlurryLogger.Notification("Gym_On");
			break;
			
		case "pause_playing":
		case "pause_bg":
			// Pausing needs the _TimerGame timer to exist and be running, the game not to be
			// frozen already, and tutorialPlaying to be set. Otherwise the press only returns
			// true. Update's Escape pause runs the same steps.
			if(GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame")!=null&&
				GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").isRunning
				&&Time.timeScale!=0f
				&&BoxingPref.GetInstance().tutorialPlaying)
			{
				// The pause event is posted before the pause and fight-state commands, and then
				// the bottom feature view and a banner are shown. Continue, home and restart hide
				// the feature view again.
				GameEvent.Post(GameEvent.GameEventType.GamePause);
				Execute (new PlayingPause(true,true));
				Execute (new PlayingFight(false,true));
				Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
				Adunion4Unity.Instance.ShowBanner("8");
			}
			ret=true;
			break;
		case "btn_continue_playing":
			Execute (new PlayingContinue());
			Platform.HideFeatureview();
			ret=true;
			break;
		case "btn_home_playing":
			Execute (new PlayingHome());
			Platform.HideFeatureview();
			ret=true;
			break;
		case "btn_restart_playing":
			Execute (new PlayingRestart());
			Platform.HideFeatureview();
			ret=true;
			break;
		case "bg103playing":
		case "bg104playing":
			Execute (new PlayingPauseMusic());
			ret=true;
			break;
		case "bg101playing":
		case "bg102playing":
			Execute (new PlayingPauseSound());
			ret=true;
			break;
			
		case "arrows2continent":
			Execute (new ContinentLast());
			ret=true;
			break;
		case "inv_arrows3continent":
			Execute (new ContinentNext());
			ret=true;
			break;
		case "flag01":
			Execute (new ChooseNation());
			ret=true;
			break;
		case "nameframe100":
			FlurryLogger.Tutorial_start(19);
			Execute (new ChooseName());
			ret=true;
			break;
		case "next02":
			UILabel uiLbName10=GameObjectPool.GetInstance().FindComponent<UILabel>("name10");
			// Continues only when the name10 label holds a non-empty name, so an empty name keeps
			// the player on this step.
			if(!string.IsNullOrEmpty(uiLbName10.text))
			{
				Execute (new InitPlayerInfoDone());
				FlurryLogger.Tutorial_Complete(19);
			}

			ret=true;
			break;
		case "nation_next":
			// A null nation is passed here. Escape on the flag panel passes the player's stored
			// nation from the database instead.
			Execute (new NewNation(null));
			ret=true;
			FlurryLogger.Tutorial_Complete(18);
			break;
		case "rate01":
		case "rateframe01":
			// Rating is offered only while the potentate is MainMenu or BoxerChoose, and the press
			// returns true either way.
			if(BoxingUIEpic.GetInstance().potentate!=null)
			{
				if(BoxingUIEpic.GetInstance().potentate.Name.Equals(BoxingUIEpic.CharacterName.MainMenu)
					||BoxingUIEpic.GetInstance().potentate.Name.Equals(BoxingUIEpic.CharacterName.BoxerChoose))
				{
					Execute(new Rate());
				}
			}
			
			ret=true;
			break;

		case "btn_moregames":
			Execute (new MoreGames());
			ret=true;
			break;
			
		case "btn_help":
			Assist (BoxingUIEpic.CharacterName.Help);
			ret=true;
			break;
		case "close_help":
			Retire (BoxingUIEpic.CharacterName.Help);
			ret=true;
			break;
		case "arrows01_help":
		case "arrows02_help":
			Execute(new HelpNext(true));
			ret=true;
			break;
		case "inv_arrows03_help":
		case "inv_arrows04_help":
			Execute(new HelpNext(false));
			ret=true;
			break;
			
		case "close_tutorialgift":
			Execute (new TutorialGiftShow(false));
			ret=true;
			break;
		case "btn_tutorialgift":
			Execute (new TutorialGiftShow(false));
			Execute (new TutorialReward(uiEvent));
			FlurryLogger.Tutorial_Complete(17);
			ret=true;
			break;
			
		case "btn11careermap":
			Suppress();
			ret=true;
			break;
			
		case "btn_mm_dailybonus":
			Assist(BoxingUIEpic.CharacterName.DailyBonus);
			ret=true;
			break;
		case "closeDailyBonus":
			Execute (new DailyBonusReward());
			ret=true;
			break;
		case "close_dailybonus":
			Retire(BoxingUIEpic.CharacterName.DailyBonus);
			ret=true;
			break;
		case "reward_day1":
			// The reward index is zero-based: reward_day1 passes 0, and reward_day7 passes 6.
			Execute (new DailyBonusReward(uiEvent,0));
			ret=true;
			break;
		case "reward_day2":
			Execute (new DailyBonusReward(uiEvent,1));
			ret=true;
			break;
		case "reward_day3":
			Execute (new DailyBonusReward(uiEvent,2));
			ret=true;
			break;
		case "reward_day4":
			Execute (new DailyBonusReward(uiEvent,3));
			ret=true;
			break;
		case "reward_day5":
			Execute (new DailyBonusReward(uiEvent,4));
			ret=true;
			break;
		case "reward_day6":
			Execute (new DailyBonusReward(uiEvent,5));
			ret=true;
			break;
		case "reward_day7":
			Execute (new DailyBonusReward(uiEvent,6));
			ret=true;
			break;
			
		case "btn11bucks":
			Suppress();
			ret=true;
			break;
		case "btn12":
			Usurp(BoxingUIEpic.CharacterName.Shop);
			ret=true;
			break;
		case "btn11ss":
			Suppress();
			ret=true;
			break;
		case "btn_rings":
			Execute (new ShopRings());
			ret=true;
			break;
		case "btn_special":
			Execute (new ShopSpecials());
			ret=true;
			break;
		case "btn_videoreward":
		case "close_videoreward":
			Retire (BoxingUIEpic.CharacterName.VideoReward);
			break;
			
		case "btn_energy":
		case "energy01":
        case "frame03":
			// The energy panel opens only while energy is below the maximum, so at full energy the
			// press does nothing.
			if(BoxingPref.GetInstance().energyCurrent<BoxingPref.GetInstance().energyMax)
			{
				Assist(BoxingUIEpic.CharacterName.Energy);
				FlurryLogger.Energy_Open("PlusButton");
			}

			break;
		case "close_energy":
			Retire(BoxingUIEpic.CharacterName.Energy);
			// The energy guide appears at most once: on closing the panel with energy at 0, when
			// notifications are off and the guide has not been shown before.
			if(!BoxingPref.GetInstance().energyOn&&!BoxingPref.GetInstance().energyOpened&&BoxingPref.GetInstance().energyCurrent==0)
			{
				BoxingPref.GetInstance().energyOpened=true;
				Assist(BoxingUIEpic.CharacterName.EnergyGuide);
			}
			break;
		case "btn_energybuy":
			// Refilling costs GlobalHelper.RefillEnergyBucks, cut to an int, and sets current
			// energy to the maximum rather than adding to it.
			if(BoxingSqlite.GetInstance().GetBucks()>=(int)GlobalHelper.RefillEnergyBucks)
			{
				BoxingSqlite.GetInstance().DecreaseBucks((int)GlobalHelper.RefillEnergyBucks);
				BoxingPref.GetInstance().energyCurrent=BoxingPref.GetInstance().energyMax;
				SoundManager.GetInstance().PlayEffect("fx_purchased");
				EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent("update"));
				Retire(BoxingUIEpic.CharacterName.Energy);
				FlurryLoggerUtils.GetInstance().Consume("Bucks",(int)GlobalHelper.RefillEnergyBucks,"Energy");
			}else{
				// When the balance is too low, the energy panel is closed and a Bucks currency
				// panel is requested directly, with origin "Energy".
				Retire(BoxingUIEpic.CharacterName.Energy);
				CurrencyEvent currencyEvent=new CurrencyEvent();
				currencyEvent.currency=Currency.Bucks;
				currencyEvent.value="Energy";
				EventManager.GetInstance().Post<CurrencyEvent>(currencyEvent);
			}
			break;
		case "close_energynotificationguide":
			Retire(BoxingUIEpic.CharacterName.EnergyGuide);
			break;
		case "btn_energynotificationguide":
			Retire(BoxingUIEpic.CharacterName.EnergyGuide);
			BoxingPref.GetInstance().energyOn=true;
			break;
		}
		
		return ret;
		
	}

	/// <summary>
	/// The Escape branches are tried in order and only the first match runs, so a more specific
	/// state must stay above the general ones that follow it.
	/// </summary>
	void Update ()
	{
		// Time.realtimeSinceStartup is not scaled by Time.timeScale, so the 0.6 second debounce
		// still works while the game is paused at timeScale 0. For example, presses at 10.0, 10.4
		// and 10.7 seconds act at 10.0 and 10.7 only.
		if (Input.GetKeyDown (KeyCode.Escape) && Time.realtimeSinceStartup - backKeyTime > 0.6f) {
			backKeyTime=Time.realtimeSinceStartup;
			// A showing full-screen ad takes priority and only hides the ads.
			if(Platform.IsFullScreenSmallIsShowing())
			{
				Platform.HideAds();
                Platform.HideExitAds();
			}else if (Application.loadedLevelName.Equals (BoxingPlayingScene.NAME)
				&&GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame")!=null
				&&GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").isRunning
				&&Time.timeScale!=0f
				&&BoxingPref.GetInstance().tutorialPlaying)
			{
				GameEvent.Post(GameEvent.GameEventType.GamePause);
				Execute (new PlayingPause(true,true));
				Execute (new PlayingFight(false,true));
				Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
				Adunion4Unity.Instance.ShowBanner("8");
			}else if (Application.loadedLevelName.Equals (BoxingPlayingScene.NAME)
				&&GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame")!=null
				&&!GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").isRunning
				&&Mathf.Abs(Time.timeScale)<=0.01f
				&&BoxingPref.GetInstance().tutorialPlaying)
			{
				Execute (new PlayingContinue());
				Platform.HideFeatureview();
			}else if(Application.loadedLevelName.Equals(BoxingGymScene.NAME)&&GameObjectPool.GetInstance().Find("gymtutorialpanel").active){
				Retire (BoxingUIEpic.CharacterName.GymPauseGuide);
			}
			else if(Application.loadedLevelName.Equals(BoxingGymScene.NAME)&&GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI").gymExercise.Enable
				&&Mathf.Abs(Time.timeScale)>=0.01f){
				
				GameEvent.Post(GameEvent.GameEventType.GamePause);
				Usurp(BoxingUIEpic.CharacterName.GymPause);
			}else if(Application.loadedLevelName.Equals(BoxingGymScene.NAME)&&GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI").gymExercise.Enable
				&&Mathf.Abs(Time.timeScale)<=0.01f){
				Suppress();
				Platform.HideFeatureview();
			}
			else if(Application.loadedLevelName.Equals(BoxingBoxerScene.NAME)&&GameObjectPool.GetInstance().Find("btn_tutorialgift").active){
				Execute (new TutorialGiftShow(false));
				Execute (new TutorialReward(GameObjectPool.GetInstance().FindComponent<UIEvent>("btn_tutorialgift")));
				FlurryLogger.Tutorial_Complete(17);
			}else if(Application.loadedLevelName.Equals(BoxingBoxerScene.NAME)&&GameObjectPool.GetInstance().Find("flagpanel01").active){
				Player ply=BoxingSqlite.GetInstance().GetPlayer();
				Nations n=BoxingSqlite.GetInstance().GetNation(ply);
				SingletonScript<Commander>.GetInstance().Execute(new NewNation(n));
			}else if((BoxingUIEpic.GetInstance().potentate!=null
				&&((BoxingUIEpic.CharacterName.BoxerProfile.Equals(BoxingUIEpic.GetInstance().potentate.Name)
				&&GameObjectPool.GetInstance().Find("pr_next").active)
				||(BoxingUIEpic.CharacterName.BoxerGym.Equals(BoxingUIEpic.GetInstance().potentate.Name)
				&&!BoxingPref.GetInstance().tutorialGymMain)))){
			}
			else if(BoxingUIEpic.GetInstance().potentate!=null
				&&BoxingUIEpic.GetInstance().potentate.minister!=null){
				 Retire(BoxingUIEpic.GetInstance().potentate.minister.Name);
			}
			else if((Application.loadedLevelName.Equals(BoxingMainMenuScene.NAME)
			   		||Application.loadedLevelName.Equals(BoxingMainMenuLowScene.NAME))
			   		&&BoxingUIEpic.GetInstance().potentate!=null
			   		&&BoxingUIEpic.CharacterName.MainMenu.Equals(BoxingUIEpic.GetInstance().potentate.Name)
			   		&&GameObjectPool.GetInstance().Find("btn_mm_achieve").active)
			{
			   	Assist (BoxingUIEpic.CharacterName.QuitGame);
			}else if (BoxingUIEpic.GetInstance().potentate != null &&BoxingUIEpic.CharacterName.SelectScene.Equals (BoxingUIEpic.GetInstance ().potentate.Name)) {
				Execute (new SelectSceneBack());
			}else if (BoxingUIEpic.GetInstance().potentate != null &&BoxingUIEpic.CharacterName.BoxerProfile.Equals (BoxingUIEpic.GetInstance ().potentate.Name)) {
				Execute (new BoxerBack());
			}else if (BoxingUIEpic.GetInstance().potentate != null &&BoxingUIEpic.CharacterName.BoxerGym.Equals (BoxingUIEpic.GetInstance ().potentate.Name)) {
				Execute (new BoxerBack());
			}else if (BoxingUIEpic.GetInstance().potentate != null &&BoxingUIEpic.CharacterName.SelectBoxerCareer.Equals (BoxingUIEpic.GetInstance ().potentate.Name)) {
				// Both career selection panels set showCareer, but they go back through different
				// commands.
				BoxingMem.GetInstance().showCareer=true;
				Execute (new SelectSceneBack());
			}else if (BoxingUIEpic.GetInstance().potentate != null &&BoxingUIEpic.CharacterName.SelectBoxerCareerLoop.Equals (BoxingUIEpic.GetInstance ().potentate.Name)) {
				BoxingMem.GetInstance().showCareer=true;
				Execute (new SelectBoxerRankBack());
			}else if (BoxingUIEpic.GetInstance().potentate != null &&BoxingUIEpic.CharacterName.SelectBoxerFinalStats.Equals (BoxingUIEpic.GetInstance ().potentate.Name)) {
				Execute (new FinalStatsBack());
			}else{
				// Any other state falls back to Suppress.
				Suppress();
			}
		}
	}
	
	/// <summary>
	/// Both overloads hand the command, as an instance or as a type, to the Commander singleton.
	/// The wrappers below forward in the same way to BoxingUIEpic.
	/// </summary>
	void Execute(AbsCommand command)
	{
		SingletonScript<Commander>.GetInstance ().Execute (command);
	}
	void Execute(System.Type command)
	{
		SingletonScript<Commander>.GetInstance ().Execute (command);
	}
	
	void Assist(string ministerName)
	{
		BoxingUIEpic.GetInstance ().Assist (ministerName);
	}
	void Assist(string ministerName,object info)
	{
		BoxingUIEpic.GetInstance ().Assist (ministerName,info);
	}
	void Retire(string ministerName)
	{
		BoxingUIEpic.GetInstance ().Retire (ministerName);
	}
	void Retire(string ministerName,object info)
	{
		BoxingUIEpic.GetInstance ().Retire (ministerName,info);
	}
	void Usurp(string usurpName)
	{
		BoxingUIEpic.GetInstance ().Usurp (usurpName);
	}
	void Suppress()
	{
		BoxingUIEpic.GetInstance ().Suppress ();
	}
	void Suppress(string suppresserName)
	{
		BoxingUIEpic.GetInstance ().Suppress (suppresserName);
	}
	
	void OnAchievementEvent(Jalrinor.Achievements.AbsAchievementEvent achievement)
	{
	}
	/// <summary>
	/// Only StoreEventType.Bucks is handled here. A value other than "Bucks" or "Coins" leaves
	/// currency at its default, Bucks.
	/// </summary>
	void OnStoreEvent(StoreEvent storeEvent)
	{
		CurrencyEvent currencyEvent;
		switch(storeEvent.storeEventType) 
		{
		case StoreEventType.Bucks:
			currencyEvent = new CurrencyEvent ();
			switch(storeEvent.value)
			{
			case "Bucks":
				currencyEvent.currency=Currency.Bucks;
				break;
			case "Coins":
				currencyEvent.currency=Currency.Coins;
				break;
			}
			// The store pid becomes the CurrencyEvent's origin tag and is also stored in the
			// static buyType before the event is posted.
			currencyEvent.value=storeEvent.pid;
			FlurryLoggerUtils.buyType=storeEvent.pid;
			EventManager.GetInstance ().Post (currencyEvent);
			break;
		}
	}

	void BuyCurrency(Currency currency)
	{
		CurrencyEvent currencyEvent = new CurrencyEvent ();
		currencyEvent.currency = currency;
		currencyEvent.value="PlusButton";
		EventManager.GetInstance ().Post (currencyEvent);
	}
	
	/// <summary>
	/// Receives every posted CurrencyEvent, including ones posted from this class, and opens the
	/// matching panel.
	/// </summary>
	void OnCurrencyEvent(CurrencyEvent currencyEvent)
	{
		Show (currencyEvent);
	}
	
	/// <summary>
	/// type is compared against the UPDATE and NOT constants. The posting sites here use the
	/// literal strings "update" and "not", which equal them.
	/// </summary>
	public class EnergyEvent:IEvent
	{
		public const string UPDATE="update";
		public const string NOT="not";
		public string type;
		
		public EnergyEvent(string type)
		{
			this.type=type;
		}
	}
	
	/// <summary>
	/// Only NOT opens the energy panel here, logged with origin "Auto". UPDATE is left to other
	/// listeners.
	/// </summary>
	void OnEnergyEvent(EnergyEvent energyEvent)
	{
		if(EnergyEvent.NOT.Equals(energyEvent.type))
		{
			Assist(BoxingUIEpic.CharacterName.Energy);
			FlurryLogger.Energy_Open("Auto");
		}
	}
	
	/// <summary>
	/// The panel opens even when value is null or empty, and only the log call is skipped.
	/// </summary>
	void Show(CurrencyEvent currencyEvent)
	{
		switch(currencyEvent.currency) 
		{
		case Currency.Bucks:
			BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.CurrencyBucks);
			if(!string.IsNullOrEmpty(currencyEvent.value))
			{
				FlurryLogger.Bucks_Open(currencyEvent.value);
			}
			break;
		case Currency.Coins:
			BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.CurrencyCoins);
			if(!string.IsNullOrEmpty(currencyEvent.value))
			{
				FlurryLogger.Coins_Open(currencyEvent.value);
			}
			break;
		}
	}
	
	void Buy(UIEvent uiEvent)
	{
		// The button's UICurrency must hold a Bucks or Coins object. Any other type skips both
		// branches, but the VideoCompleted store event at the end is still posted.
		object curr=uiEvent.GetComponent<UICurrency>().currency;
		if(curr is Bucks)
		{
			Bucks bucks=(Bucks)curr;
			if(debugPurchase)
			{
				// The debug path adds Count to the stored balance and posts an animation event
				// anchored on the pressed button.
				BoxingSqlite.GetInstance().IncreaseBucks(bucks.Count);
				CurrencyAnim.CurrencyAnimEvent animEvent = new CurrencyAnim.CurrencyAnimEvent ();
		        animEvent.anchor = uiEvent.gameObject.GetComponent<UIAnchor> ();
		        animEvent.currency = "Bucks";
		        animEvent.currencyCount = bucks.Count;
		        EventManager.GetInstance ().Post (animEvent);
			}else{
				// The two currencies pass different offsets from their NO values to
				// Platform.Purchase.
				Platform.Purchase(bucks.NO+5);
			}
			
		}else if(curr is Coins)
		{
			Coins coins=(Coins)curr;
			if(debugPurchase)
			{
				BoxingSqlite.GetInstance().IncreaseCoins(coins.Count);
				CurrencyAnim.CurrencyAnimEvent animEvent = new CurrencyAnim.CurrencyAnimEvent ();
		        animEvent.anchor = uiEvent.gameObject.GetComponent<UIAnchor> ();
		        animEvent.currency = "Coins";
		        animEvent.currencyCount = coins.Count;
		        EventManager.GetInstance ().Post (animEvent);
			}else{
				Platform.Purchase(coins.NO-1);
			}
		}
		// Posted after every Buy call, whether or not a purchase was started.
		StoreEvent.Post (StoreEventType.VideoCompleted);
	}
	
	/// <summary>
	/// Hands the locked scene to UIHandlerLockedScene through an event instead of showing a panel
	/// here.
	/// </summary>
	void SceneLocked(global::Jalrinor.Excel.Json.Scene scene)
	{
		UIHandlerLockedScene.LockedSceneEvent evt=new UIHandlerLockedScene.LockedSceneEvent ();
		evt.scene=scene;
		EventManager.GetInstance ().Post (evt);
	}
}
