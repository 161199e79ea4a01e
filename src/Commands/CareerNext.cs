/*
 * Steps the career gallery forward or back over all stored careers via SelectSceneNext.Step, then
 * redraws it with CareerShow.Show.
 */
using Jalrinor.UI;

public class CareerNext : BoxingCommand
{
	private bool next;

	public CareerNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		UIGallery gallery = goPool.FindComponent<UIGallery>("career_uigallery");
		gallery.currentIndex = SelectSceneNext.Step(gallery.currentIndex, next, BoxingSqlite.GetInstance().GetCareers().Count);
		CareerShow.Show();
		OnExecuteEnd(commander, obj);
	}
}
