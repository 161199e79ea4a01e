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

	public override void OnShowState(UICommandState state)
	{
		switch (state) {
		case UICommandState.START:
			goPool.Find(PanelName()).SetActiveRecursively(true);
			goPool.FindComponent<UIRankListAdapter>(PanelName()).Show(SelectBoxerCareerLoopCharac.Career());
			break;
		}
	}

	public override void OnHideState(UICommandState state)
	{
		switch (state) {
		case UICommandState.FINISH:
			goPool.Find(PanelName()).SetActiveRecursively(false);
			break;
		}
	}
}
