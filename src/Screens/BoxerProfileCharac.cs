public class BoxerProfileCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.BoxerProfile;
	}

	public override string GoName()
	{
		return "UI_BoxerProfile_Camera";
	}

	public override string PanelName()
	{
		return "profilepanel";
	}
}
