using Jalrinor.Excel.Json;

public class NewNation : BoxingCommand
{
	private Nations nation;

	public NewNation(Nations nation)
	{
		this.nation = nation;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
