/*
 * Gives the Options panel its camera and panel names and reports its visibility through an
 * OptionsShow command: true when a show transition starts, false when a hide transition finishes.
 * All other behaviour comes from BoxingUIDominator, where Options fades through black.
 */
using UnityEngine;
using Jalrinor.Components;
using Jalrinor.Serialization.Json;
using Jalrinor.Excel.Json;
using Jalrinor.Cs;

public class OptionsCharac : BoxingUIDominator {

	public override string KeyName() {
		return BoxingUIEpic.CharacterName.Options;
	}
	
	public override string GoName() {
		return "UI_Options_Camera";
	}
	
	public override string PanelName() {
		return "optionspanel";
	}

	public override void OnShowState(UICommandState state) {
		switch(state) {
			case UICommandState.START: 
				SingletonScript<Commander>.GetInstance().Execute(new OptionsShow(true));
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
				SingletonScript<Commander>.GetInstance().Execute(new OptionsShow(false));
				break;
		}
	}
}
