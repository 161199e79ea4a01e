public class BoxerSkill : BoxingCommand
{
	private bool show;
	private int slot;

	public BoxerSkill(bool show, int slot)
	{
		this.show = show;
		this.slot = slot;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
