using Jalrinor.UI;

/// <summary>
/// Turns the help gallery a page on or back, stopping at the first and the last of its pages.
/// </summary>
public class HelpNext : BoxingCommand
{
	public const int PAGES = 4;

	private bool next;

	public HelpNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		UIGallery gallery = goPool.FindComponent<UIGallery>("help_uigallery");
		gallery.currentIndex = System.Math.Max(0, System.Math.Min(PAGES - 1, gallery.currentIndex + (next ? 1 : -1)));
		OnExecuteEnd(commander, obj);
	}
}
