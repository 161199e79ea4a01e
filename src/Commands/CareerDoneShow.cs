public class CareerDoneShow : BoxingCommand
{
	private bool show;

	public CareerDoneShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
