public class SelectBoxerCareerCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerCareer;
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
