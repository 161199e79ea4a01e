/// <summary>
/// A screen with a panel of its own: the panel shows, filled, as the screen starts to enter, and
/// hides once the screen has left.
/// </summary>
public abstract class BoxingPanelCharac : BoxingUIDominator
{
	protected virtual void Fill()
	{
	}

	public override void OnShowState(UICommandState state)
	{
		if (state == UICommandState.START) {
			goPool.Find(PanelName()).SetActiveRecursively(true);
			Fill();
		}
	}

	public override void OnHideState(UICommandState state)
	{
		if (state == UICommandState.FINISH) {
			goPool.Find(PanelName()).SetActiveRecursively(false);
		}
	}
}
