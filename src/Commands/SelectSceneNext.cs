public class SelectSceneNext : BoxingCommand
{
	private bool next;

	public SelectSceneNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
