/// <summary>
/// Jumps the boxer profile straight to the given page through BoxerProfileCharac.ShowPage.
/// </summary>
public class ProfileChoose : BoxingCommand
{
	private int page;

	public ProfileChoose(int page)
	{
		this.page = page;
	}

	public override void Execute(Commander commander, object obj)
	{
		BoxerProfileCharac.ShowPage(page);
		OnExecuteEnd(commander, obj);
	}
}
