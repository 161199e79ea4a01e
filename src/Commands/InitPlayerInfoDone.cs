using Jalrinor.Excel.Json;

/// <summary>
/// Saves the typed name, ends the profile tutorial and opens the profile over the choose screen.
/// </summary>
public class InitPlayerInfoDone : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		Player player = BoxingSqlite.GetInstance().GetPlayer();
		player.Name = goPool.FindComponent<UILabel>("name10").text;
		BoxingSqlite.GetInstance().Update(player);
		BoxingPref.GetInstance().tutorialProfile = true;
		BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.BoxerProfile);
		OnExecuteEnd(commander, obj);
	}
}
