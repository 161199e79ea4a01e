/// <summary>
/// Scene selection screen: as its panel starts showing, SelectSceneNext.Show fills it.
/// </summary>
public class SelectSceneCharac : BoxingPanelCharac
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

	protected override void Fill()
	{
		SelectSceneNext.Show();
	}
}
