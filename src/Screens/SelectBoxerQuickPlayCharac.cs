/// <summary>
/// Quick play's select screen: it shares the select-boxer camera and panel with career mode, and on
/// filling only shows both currently selected boxers.
/// </summary>
public class SelectBoxerQuickPlayCharac : BoxingPanelCharac
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerQuickPlay;
	}

	public override string GoName()
	{
		return "UI_SelectBoxer_Camera";
	}

	public override string PanelName()
	{
		return "selectboxerpanel";
	}

	protected override void Fill()
	{
		SelectBoxerNext.ShowPlayer(1);
		SelectBoxerNext.ShowPlayer(2);
	}
}
