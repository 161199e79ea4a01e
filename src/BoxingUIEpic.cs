/*
 * Central controller for the boxing UI. It registers every dominator and minister under a
 * CharacterName key and picks which dominator opens first from the loaded scene and saved progress
 * flags. It also offers static RunUICommand helpers that play a named UIEffect on a target through
 * UICommander. GetInstance hands out the instance stored in Awake, so it is null until that Awake
 * has run. Dominator classes call RunUICommand from their transition hooks, with OnState callbacks
 * that receive START and FINISH.
 */
using UnityEngine;
using Jalrinor.Cs;
using System.Collections.Generic;
using Jalrinor.Event;
using Jalrinor.Utils.Bundles;
using Jalrinor.Excel.Json;
using Jalrinor.Serialization.Json;

public class BoxingUIEpic : AbsUIEpic {
	/// <summary>
	/// String keys shared by the dictionaries built in GenOppositions and GenMinisters and by
	/// FindDominator lookups. Black holds the same target name that BoxingUIDominator passes as a
	/// literal for its black fade.
	/// </summary>
	public class CharacterName {
		public static string MainMenu = "MainMenu";
		public static string CareerMap = "CareerMap";
		public static string Options = "Options";
		public static string Shop = "Shop";
		public static string CurrencyCoins = "CurrencyCoins";
		public static string CurrencyBucks = "CurrencyBucks";

		public static string SelectScene = "SelectScene";
		public static string SelectBoxerQuickPlay = "SelectBoxerQuickPlay";
		public static string SelectBoxerCareer = "SelectBoxerCareer";
		public static string SelectBoxerCareerLoop = "SelectBoxerCareerLoop";
		public static string SelectBoxerRank = "SelectBoxerRank";
		public static string SelectBoxerFinalStats = "SelectBoxerFinalStats";
		
		public static string BoxerProfile = "BoxerProfile";
		public static string BoxerGym = "BoxerGym";
		public static string BoxerChoose = "BoxerChoose";
		
		public static string Gym = "Gym";
		public static string GymPause = "GymPause";

		public static string Achieve = "Achieve";
		public static string DailyBonus = "DailyBonus";
		public static string Limited = "Limited";

		public static string QuitGame = "QuitGame";
		public static string Help = "Help";
		public static string Credits = "Credits";
		
		public static string RagePunch = "RagePunch";
		public static string Skill = "Skill";
		
		public static string NotificationGuide = "NotificationGuide";
		public static string SkillLocked = "SkillLocked";
		public static string CareerLocked = "CareerLocked";
		public static string BoxerLocked = "BoxerLocked";
		public static string SceneLocked = "SceneLocked";

		public static string Playing = "Playing";
		public static string PlayingTutorial = "PlayingTutorial";

		public static string Energy = "Energy";
		public static string EnergyGuide = "EnergyGuide";

		public static string VideoReward = "VideoReward";

		public static string Rate = "Rate";

		public static string CareerDone = "CareerDone";

		public static string GymPauseGuide = "GymPauseGuide";

		public static string Black = "black";
	}

	private static BoxingUIEpic sInstance;

	/// <summary>
	/// Returns the instance set in Awake: null before any BoxingUIEpic has woken, and the most
	/// recently woken one if several exist.
	/// </summary>
	public static BoxingUIEpic GetInstance() {

		return sInstance;
	}
	
	void Awake() {
		sInstance = this;
	}

	/// <summary>
	/// Fire-and-forget form: it passes a null OnState, so the caller gets no START or FINISH
	/// notification.
	/// </summary>
	public static void RunUICommand(string goName, string commandGoName) {
		RunUICommand(goName, commandGoName, null);
	}
	
	/// <summary>
	/// Resolves commandGoName to an effect through UIEffect.Find and has the UICommander singleton
	/// run it on the object named goName, reporting progress to onState.
	/// </summary>
	public static void RunUICommand(string goName, string commandGoName, UICommander.OnState onState) {
		Jalrinor.Cs.SingletonScript<UICommander>.GetInstance().Execute(goName, 
			UIEffect.GetInstance().Find(commandGoName), onState);
	}
	
	/// <summary>
	/// Same as the overload above, but it targets an already-held GameObject instead of a name.
	/// </summary>
	public static void RunUICommand(GameObject go, string commandGoName, 
		UICommander.OnState onState) {
		Jalrinor.Cs.SingletonScript<UICommander>.GetInstance().Execute(go, 
			UIEffect.GetInstance().Find(commandGoName), onState);
	}

	/// <summary>
	/// Selection by scene name: BoxingSelectBoxer maps its scene parameter's sceneType to a select
	/// screen, BoxingBoxer depends on tutorialProfile, BoxingGym always opens Gym, and
	/// BoxingPlaying depends on tutorialPlaying. For example, in BoxingPlaying with tutorialPlaying
	/// false the result is PlayingTutorial.
	/// </summary>
	public override AbsUIDominator GenOriginator() {
		AbsUIDominator dominator = null;
		if("BoxingSelectBoxer".Equals(Application.loadedLevelName)) {
			BoxingSelectBoxerParam param = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
			switch(param.sceneType) {
			case SceneType.QuickPlay:
				dominator = this.FindDominator(CharacterName.SelectScene);
				break;
			case SceneType.Career:
				dominator = this.FindDominator(CharacterName.SelectBoxerCareer);
				break;
			case SceneType.CareerLoop:
				dominator = this.FindDominator(CharacterName.SelectBoxerCareerLoop);
				break;
			case SceneType.FinalStats:
				dominator = this.FindDominator(CharacterName.SelectBoxerFinalStats);
				break;
			}
		} else if ("BoxingBoxer".Equals(Application.loadedLevelName)){
			// With tutorialProfile set, the BoxingBoxer scene parameter chooses between the Gym
			// and Profile dominators.
			if(BoxingPref.GetInstance().tutorialProfile) {
				BoxingBoxerSceneParam param = BoxingSceneParam.Get("BoxingBoxer") as BoxingBoxerSceneParam;
				switch(param.sceneType) {
				case SceneType.Gym:
					dominator = this.FindDominator(CharacterName.BoxerGym);
					break;
				case SceneType.Profile:
					dominator = this.FindDominator(CharacterName.BoxerProfile);
					break;
				}
			} else {
				// Otherwise BoxerChoose opens, after TutorialGiftShow is executed with true while
				// tutorialReward is still false and with false once it is set.
				if(!BoxingPref.GetInstance().tutorialReward) {
					Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new TutorialGiftShow(true));
				} else {
					Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new TutorialGiftShow(false));
				}
				dominator = this.FindDominator(CharacterName.BoxerChoose);
			}
		} else if ("BoxingGym".Equals(Application.loadedLevelName)){
			dominator = this.FindDominator(CharacterName.Gym);
		} else if("BoxingPlaying".Equals(Application.loadedLevelName)) {
			if(BoxingPref.GetInstance().tutorialPlaying) {
				dominator = this.FindDominator(CharacterName.Playing);
			} else {
				dominator = this.FindDominator(CharacterName.PlayingTutorial);
			}
		}

		// A scene that is not listed, a sceneType without a case, or a null from FindDominator all
		// leave dominator null and fall back to MainMenu.
		if(dominator == null) {
			dominator = this.FindDominator(CharacterName.MainMenu);
		}

		return dominator;
	}
	
	/// <summary>
	/// Builds a fresh name-to-dominator map with a new instance per key on every call;
	/// Dictionary.Add throws on a repeated key, so each name may appear only once.
	/// </summary>
	public override Dictionary<string, AbsUIDominator> GenOppositions() {
		Dictionary<string, AbsUIDominator> opp = 
			new Dictionary<string, AbsUIDominator>();
		opp.Add(CharacterName.MainMenu, new MainMenuCharac());
		opp.Add(CharacterName.Options, new OptionsCharac());
		opp.Add(CharacterName.CareerMap, new CareerMapCharac());
		opp.Add(CharacterName.Shop, new ShopCharac());
		opp.Add(CharacterName.CurrencyBucks, new CurrencyBucksCharac());
		opp.Add(CharacterName.CurrencyCoins, new CurrencyCoinsCharac());
		opp.Add(CharacterName.SelectScene, new SelectSceneCharac());
		opp.Add(CharacterName.SelectBoxerQuickPlay, new SelectBoxerQuickPlayCharac());
		opp.Add(CharacterName.SelectBoxerCareer, new SelectBoxerCareerCharac());
		opp.Add(CharacterName.SelectBoxerCareerLoop, new SelectBoxerCareerLoopCharac());
		opp.Add(CharacterName.SelectBoxerRank, new SelectBoxerRankCharac());
		opp.Add(CharacterName.SelectBoxerFinalStats, new SelectBoxerFinalStatsCharac());
		opp.Add(CharacterName.BoxerProfile, new BoxerProfileCharac());
		opp.Add(CharacterName.BoxerGym, new BoxerGymCharac());
		opp.Add(CharacterName.BoxerChoose, new BoxerChooseCharac());	
		opp.Add(CharacterName.Gym, new GymCharac());
		opp.Add(CharacterName.GymPause, new GymPauseCharac());
		opp.Add(CharacterName.Playing, new PlayingCharac());	
		opp.Add(CharacterName.PlayingTutorial, new PlayingTutorialCharac());		
		
		return opp;
	}
	
	/// <summary>
	/// Same pattern for ministers: one new instance per CharacterName, and a duplicate key would
	/// make Add throw.
	/// </summary>
	public override Dictionary<string, AbsUIMinister> GenMinisters() {
		Dictionary<string, AbsUIMinister> min = 
			new Dictionary<string, AbsUIMinister>();
		min.Add(CharacterName.Achieve, new AchieveCharc());
		min.Add(CharacterName.DailyBonus, new DailyBonusCharc());
		min.Add(CharacterName.Limited, new LimitedCharc());
		min.Add(CharacterName.QuitGame, new QuitGameCharc());	
		min.Add(CharacterName.Help, new HelpCharc());
		min.Add(CharacterName.Credits, new CreditsCharc());
		min.Add(CharacterName.RagePunch, new RagePunchCharc());	
		min.Add(CharacterName.Skill, new SkillCharc());
		min.Add(CharacterName.NotificationGuide, new NotificationGuideCharc());
		min.Add(CharacterName.SkillLocked, new SkillLockedCharc());
		min.Add(CharacterName.CareerLocked, new CareerLockedCharc());
		min.Add(CharacterName.SceneLocked, new SceneLockedCharc());
		min.Add(CharacterName.BoxerLocked, new BoxerLockedCharc());
		min.Add(CharacterName.Energy, new EnergyCharc());
		min.Add(CharacterName.EnergyGuide, new EnergyGuideCharc());
		min.Add(CharacterName.VideoReward, new VideoRewardCharc());
		min.Add(CharacterName.Rate, new RateCharc());
		min.Add(CharacterName.CareerDone, new CareerDoneCharc());
		min.Add(CharacterName.GymPauseGuide, new GymPauseGuideCharc());
		
		return min;
	}
	
}
