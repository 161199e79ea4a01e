/*
 * Popup controller for the energy panel. It uses the inherited animation and adds a sound, a
 * bottom feature view and a banner on show. It hides the feature view on close.
 */
using Jalrinor.Cs;

public class EnergyCharc : BoxingUIMinister
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.Energy;
	}
	
	public override string GoName()
	{
		return "UI_Energy_Camera";
	}
	
	public override string PanelName()
	{
		return "energypanel";
	}
	
	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Assist(epic, dominator, info);
		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
		// The feature view shown here is hidden again in Retire.
		Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
		Adunion4Unity.Instance.ShowBanner("8");
	}
	
	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Retire(epic, dominator, info);
		Platform.HideFeatureview();
	}
}
