public class SelectSceneCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectScene;
	}

	public override string GoName()
	{
		return "UI_SelectScene_Camera";
	}

	public override string PanelName()
	{
		return "selectscenepanel";
	}

	public override void OnShowState(UICommandState state)
	{
		switch (state) {
		case UICommandState.START:
			goPool.Find(PanelName()).SetActiveRecursively(true);
			SelectSceneNext.Show();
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
