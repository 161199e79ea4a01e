/*
 * Steps the round-time gallery forward or back, wrapping round, then redraws the ring screen.
 */
using Jalrinor.UI;

public class RoundTimeNext : BoxingCommand
{
	private bool next;

	public RoundTimeNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		UIGallery gallery = goPool.FindComponent<UIGallery>("roundtime_uigallery");
		// The length of RoundTimes bounds the wrapped index.
		gallery.currentIndex = SelectSceneNext.Step(gallery.currentIndex, next, GlobalHelper.RoundTimes.Length);
		SelectSceneNext.Show();
		OnExecuteEnd(commander, obj);
	}
}
