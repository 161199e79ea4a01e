public class SelectBoxerQuickPlayCharac : BoxingUIDominator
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
}
