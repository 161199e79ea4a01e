public class SelectBoxerCareerLoopCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerCareerLoop;
	}

	public override string GoName()
	{
		return "UI_CareerLoop_Camera";
	}

	public override string PanelName()
	{
		return "careerlooppanel";
	}
}
