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
}
