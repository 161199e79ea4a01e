public class BoxerPaymentTraining : BoxingCommand
{
	private string buttonName;

	public BoxerPaymentTraining(string buttonName)
	{
		this.buttonName = buttonName;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
