/// <summary>
/// Shows the choose panel with the player's boxer.
/// </summary>
public class BoxerChoose : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("chooseyourfighterpanel").SetActiveRecursively(true);
		goPool.FindComponent<UILabel>("fightername").text = BoxingSqlite.GetInstance().GetPlayerInfo().Name;
		OnExecuteEnd(commander, obj);
	}
}
