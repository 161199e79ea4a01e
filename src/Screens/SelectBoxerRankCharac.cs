/// <summary>
/// Rank screen: as its panel starts showing, the panel's UIRankListAdapter lists the standings of a
/// career rebuilt from the select-boxer parameter.
/// </summary>
public class SelectBoxerRankCharac : BoxingPanelCharac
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

	protected override void Fill()
	{
		goPool.FindComponent<UIRankListAdapter>(PanelName()).Show(SelectBoxerCareerLoopCharac.Career());
	}
}
