/// <summary>
/// Shows the skill list for a rage punch slot, or hides it.
/// </summary>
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
		if (show) {
			goPool.FindComponent<UILabel>("skillslot").text = slot.ToString();
		}
		goPool.Find("gympanel04").SetActiveRecursively(show);
		OnExecuteEnd(commander, obj);
	}
}
