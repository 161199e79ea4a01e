/*
 * Base class for UI dominators that turns the four swap hooks into UICommander effects. Each hook
 * tests one dominator with NotShops and Fade: Usurp and Suppressed test this one, Usurped tests
 * the usurper, and Suppress tests the suppressed one. If that dominator is neither a shop screen
 * nor a fade screen, the panel slides using GoName with the newPanel/oldPanel effects. Otherwise
 * the change goes through the black overlay or through delayIn/delayOut on PanelName. Subclasses
 * react to animation progress by overriding OnShowState and OnHideState.
 */
using UnityEngine;
using Jalrinor.Components;
using Jalrinor.Serialization.Json;
using Jalrinor.Excel.Json;
using Jalrinor.Cs;

public abstract class BoxingUIDominator : AbsUIDominator {
	protected GameObjectPool goPool;
	protected UISwitcher uiSwitcher;

	public BoxingUIDominator() : base() {
		goPool = GameObjectPool.GetInstance();
		uiSwitcher = UISwitcher.GetInstance();
	}

	public abstract string GoName();
	
	public abstract string PanelName();

	/// <summary>
	/// True when the name is none of Shop, CurrencyCoins or CurrencyBucks; for example, Shop gives
	/// false, which moves the transition off the panel-slide path.
	/// </summary>
	public virtual bool NotShops(AbsUIDominator value) {
		return !value.Name.Equals(BoxingUIEpic.CharacterName.Shop) 
			&& !value.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins)
			&& !value.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks);
	}
	
	public virtual bool Fade(AbsUIDominator value) {
		return value.Name.Equals(BoxingUIEpic.CharacterName.CareerMap)
			|| value.Name.Equals(BoxingUIEpic.CharacterName.SelectScene)
			|| value.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay)
			|| value.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerRank)
			|| value.Name.Equals(BoxingUIEpic.CharacterName.Options);
	}

	public virtual bool Self(AbsUIDominator value) {
		return this.Name.Equals(value.Name);
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info) {
		if(NotShops(this) && !Fade(this)) {
			BoxingUIEpic.RunUICommand(GoName(), "newPanelIn", 
			    OnShowState);
		} else {
			// blackOut starts only after blackIn reports FINISH, and OnShowState is attached to
			// blackOut, so this screen's OnShowState sees blackOut's states, not blackIn's.
			BoxingUIEpic.RunUICommand("black", "blackIn", state => {
				switch(state) {
				case UICommandState.FINISH: 
					BoxingUIEpic.RunUICommand("black", "blackOut", OnShowState);
					break;
				}
			});
		}
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info) {
		if(NotShops(usurper) && !Fade(usurper)) {
			BoxingUIEpic.RunUICommand(GoName(), "oldPanelOut", 
			    OnHideState);
		} else {
			BoxingUIEpic.RunUICommand(PanelName(), "delayOut", 
			    OnHideState);
		}
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		if(NotShops(suppressed) && !Fade(suppressed)) {
			BoxingUIEpic.RunUICommand(GoName(), "oldPanelIn", 
			    OnShowState);
		} else {
			BoxingUIEpic.RunUICommand(PanelName(), "delayIn", 
			    OnShowState);
		}
	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info) {
		if(NotShops(this) && !Fade(this)) {
			BoxingUIEpic.RunUICommand(GoName(), "newPanelOut", 
			    OnHideState);
		} else {
			// Here OnHideState receives blackIn's states, and blackOut runs with no callback once
			// blackIn finishes.
			BoxingUIEpic.RunUICommand("black", "blackIn", state => {
				OnHideState(state);

				switch(state) {
				case UICommandState.FINISH: 
					BoxingUIEpic.RunUICommand("black", "blackOut");
					break;
				}
			});
		}
	}

	public override void Assist(AbsUIEpic epic, AbsUIMinister minister, object info) {
	}

	public override void Retire(AbsUIEpic epic, AbsUIMinister minister, object info) {
	}

	public virtual void OnShowState(UICommandState state) {
		switch(state) {
		case UICommandState.START: 
			break;
		case UICommandState.FINISH: 
			break;
		}
	}

	public virtual void OnHideState(UICommandState state) {
		switch(state) {
		case UICommandState.START: 
			break;
		case UICommandState.FINISH: 
			break;
		}
	}
}
