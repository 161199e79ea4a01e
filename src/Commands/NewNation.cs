using Jalrinor.Excel.Json;

/// <summary>
/// Saves the nation (the one shown when null) as the player's and goes on to the name step.
/// </summary>
public class NewNation : BoxingCommand
{
	private Nations nation;

	public NewNation(Nations nation)
	{
		this.nation = nation;
	}

	public override void Execute(Commander commander, object obj)
	{
		if (nation == null) nation = InitPlayerInfo.ShowNation(0, 0);
		Player player = BoxingSqlite.GetInstance().GetPlayer();
		player.Nation = nation.UID;
		BoxingSqlite.GetInstance().Update(player);
		goPool.Find("flagpanel01").SetActiveRecursively(false);
		goPool.Find("namepanel01").SetActiveRecursively(true);
		OnExecuteEnd(commander, obj);
	}
}
