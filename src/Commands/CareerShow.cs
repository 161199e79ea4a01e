public class CareerShow : BoxingCommand
{
	private bool show;

	public CareerShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
