public class SelectBoxerFinalStatsCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerFinalStats;
	}

	public override string GoName()
	{
		return "UI_FinalStats_Camera";
	}

	public override string PanelName()
	{
		return "finalstatspanel";
	}
}
