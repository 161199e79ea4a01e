using Jalrinor.Cs;

public class CareerMapCharac : BoxingUIDominator {
	
	public override string KeyName() {
		return BoxingUIEpic.CharacterName.CareerMap;
	}

	public override string GoName() {
		return "UI_CareerMap_Camera";
	}
	
	public override string PanelName() {
		return "careermappanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info) {
		if(usurped.Name.Equals(BoxingUIEpic.CharacterName.MainMenu)) {
			BoxingUIEpic.RunUICommand(PanelName(), "fadeIn", 
			    OnShowState);
		} else {
			base.Usurp(epic, usurped, info);
		}
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info) {
		base.Usurped(epic, usurper, info);

		Platform.HideFeatureview();
	}
	
	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		base.Suppress(epic, suppressed, info);
	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info) {
		if(suppresser.Name.Equals(BoxingUIEpic.CharacterName.MainMenu)) {
			BoxingUIEpic.RunUICommand(PanelName(), "fadeOut", 
			    OnHideState);
		} else {
			base.Suppressed(epic, suppresser, info);
		}

		Platform.HideFeatureview();
	}
	
	public override void OnShowState(UICommandState state) {
		switch(state) {
		case UICommandState.START: 
			SingletonScript<Commander>.GetInstance().Execute(new CareerShow(true));

			Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM_LEFT);

			#if !ADS_NOT
			Adunion4Unity.Instance.ShowBanner("7");
			#endif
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
			SingletonScript<Commander>.GetInstance().Execute(new CareerShow(false));
			
			break;
		}
	}
	
}
