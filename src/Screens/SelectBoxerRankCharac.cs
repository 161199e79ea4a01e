public class SelectBoxerRankCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerRank;
	}

	public override string GoName()
	{
		return "UI_Rank_Camera";
	}

	public override string PanelName()
	{
		return "rankpanel";
	}
}
