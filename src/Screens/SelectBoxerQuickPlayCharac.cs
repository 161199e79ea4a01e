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

	public override void OnShowState(UICommandState state)
	{
		switch (state) {
		case UICommandState.START:
			goPool.Find(PanelName()).SetActiveRecursively(true);
			SelectBoxerNext.ShowPlayer(1);
			SelectBoxerNext.ShowPlayer(2);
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
