using UnityEngine;
using Jalrinor.Components;
using Jalrinor.Serialization.Json;
using Jalrinor.Excel.Json;
using Jalrinor.Cs;

public class MainMenuCharac : BoxingUIDominator {

	public override string KeyName() {
		return BoxingUIEpic.CharacterName.MainMenu;
	}

	public override string GoName() {
		return "UI_MainMenu_Camera";
	}

	public override string PanelName() {
		return "mainmenupanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info) {
		Time.timeScale = 1f;

		if(usurped != null) {
			base.Usurp(epic, usurped, info);

			if(BoxingMem.GetInstance().showCareer) {
				BoxingMem.GetInstance().showCareer = false;
				Handler.GetInstance().HandleDelay((message) => {
					epic.Usurp(BoxingUIEpic.CharacterName.CareerMap);
				}, 0.5f);
			}

			SingletonScript<Commander>.GetInstance().Execute(new DailyBonusIconCheck());

			SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());
		} else {
			this.InitMain();

			if(BoxingMem.GetInstance().showCareer) {
				BoxingMem.GetInstance().showCareer = false;
				Handler.GetInstance().HandleDelay((message) => {
					epic.Usurp(BoxingUIEpic.CharacterName.CareerMap);
				}, 0.5f);
			}

			if(!BoxingMem.GetInstance().firstOpen) {
				BoxingUIEpic.RunUICommand("titlepanelmain", "mm_topIn");
				BoxingUIEpic.RunUICommand("mainmenupanel01", "mm_bottomIn", state => {
					switch(state) {
					case UICommandState.FINISH: 
						goPool.Find("btn_mm_achieve").SetActiveRecursively(true);
						SingletonScript<UICommander>.GetInstance().Execute("btn_mm_achieve",
						                                          UIEffect.GetInstance().Find("mm_btn_achieveIn"));
						SingletonScript<UICommander>.GetInstance().Execute("btn_mm_achieve",
						                                          UIEffect.GetInstance().Find("mm_btn_achieveInAlpha"));
						
						if(BoxingPref.GetInstance().playedOnce) {
							goPool.Find("btn_mm_dailybonus").SetActiveRecursively(true);
							SingletonScript<UICommander>.GetInstance().Execute("btn_mm_dailybonus",
							                                          UIEffect.GetInstance().Find("mm_btn_dailybonusIn"));
							SingletonScript<UICommander>.GetInstance().Execute("btn_mm_dailybonus",
							                                          UIEffect.GetInstance().Find("mm_btn_dailybonusInAlpha"));
							
							SingletonScript<Commander>.GetInstance().Execute(new DailyBonusCheck());
						}
						
						SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());
						
						if(BoxingPref.GetInstance().playedOnce) {
							goPool.FindComponent<UISprite>("btn_mm_quickplay_guide").enabled = false;
							goPool.FindComponent<UILabel>("btn_mm_quickplay_guide_txt").enabled = false;
						} else {
							goPool.FindComponent<UISprite>("btn_mm_quickplay_guide").enabled = true;
							goPool.FindComponent<UILabel>("btn_mm_quickplay_guide_txt").enabled = true;
						}
						
						if(BoxingPref.GetInstance().playedOnce
						   && !BoxingPref.GetInstance().gymOnce) {
							goPool.FindComponent<UISprite>("btn_mm_gym_guide").enabled = true;
							goPool.FindComponent<UILabel>("btn_mm_gym_guide_txt").enabled = true;
						} else {
							goPool.FindComponent<UISprite>("btn_mm_gym_guide").enabled = false;
							goPool.FindComponent<UILabel>("btn_mm_gym_guide_txt").enabled = false;
						}
						break;
					}
				});
				
			}

			#if !ADS_NOT
			if(BoxingMem.GetInstance().firstAd) {
				Platform.ShowAds();
				Adunion4Unity.Instance.ShowFullScreenAd("10");
				
			}
			#endif
			
			BoxingMem.GetInstance().firstAd = false;
			
			if(!FlurryLoggerUtils.GetInstance().mainmenu_first) {
				FlurryLogger.MainMenu_Displayed_First();
				FlurryLoggerUtils.GetInstance().mainmenu_first = true;
			}
		}
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info) {
		if(usurper.Name.Equals(BoxingUIEpic.CharacterName.CareerMap)) {
			BoxingUIEpic.RunUICommand(PanelName(), "fadeOut", OnHideState);
		} else {
			base.Usurped(epic, usurper, info);
		}
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		if(suppressed.Name.Equals(BoxingUIEpic.CharacterName.CareerMap)) {
			BoxingUIEpic.RunUICommand(PanelName(), "fadeIn", OnShowState);
		} else {
			base.Suppress(epic, suppressed, info);
		}

		SingletonScript<Commander>.GetInstance().Execute(new DailyBonusIconCheck());
		SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());
	}

	private void InitMain() {
		uiSwitcher.Show(PanelName());
		uiSwitcher.HidePopup("achievementspanel");
		uiSwitcher.HidePopup("limitedtimeofferpanel");
		SoundManager.GetInstance().CheckAndPlay();
		uiSwitcher.HidePopup("creditspanel");
		uiSwitcher.HidePopup("helppanel");
		uiSwitcher.HidePopup("quitgamepanel");
		uiSwitcher.HidePopup("quitgamepanelAd");
		uiSwitcher.HidePopup("dailybonuspanel");

		goPool.Find("btn_mm_achieve").SetActiveRecursively(false);
		goPool.Find("btn_mm_dailybonus").SetActiveRecursively(false);
		goPool.Find("btn_mm_limited").SetActiveRecursively(false);
	}
	
	public override void OnShowState(UICommandState state) {
		switch(state) {
			case UICommandState.START: 
				goPool.Find("mainmenupanel").SetActiveRecursively(true);
				break;
			case UICommandState.FINISH: 
				break;
		}
	}
	
	public override void OnHideState(UICommandState state) {
		switch(state) {
			case UICommandState.START: 
				break;
			case UICommandState.FINISH: 
				goPool.Find("mainmenupanel").SetActiveRecursively(false);
				break;
		}
	}
}
