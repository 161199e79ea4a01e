/// <summary>
/// Leaves the career loop for the main menu, which opens the career map again.
/// </summary>
public class SelectBoxerRankBack : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		BoxingMem.GetInstance().showCareer = true;
		commander.Execute(new GymHome());
		OnExecuteEnd(commander, obj);
	}
}
