/*
 * Steps the round-count gallery forward or back, wrapping round, then redraws the ring screen.
 */
using Jalrinor.UI;

public class RoundCountNext : BoxingCommand
{
	private bool next;

	public RoundCountNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		UIGallery gallery = goPool.FindComponent<UIGallery>("roundcount_uigallery");
		// The length of RoundCounts bounds the wrapped index.
		gallery.currentIndex = SelectSceneNext.Step(gallery.currentIndex, next, GlobalHelper.RoundCounts.Length);
		SelectSceneNext.Show();
		OnExecuteEnd(commander, obj);
	}
}
