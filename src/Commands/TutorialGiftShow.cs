/*
 * Shows or hides the tutorial gift panel; on show it first fills the icon and count from the
 * TutorialGift reward row.
 */
using Jalrinor.Excel.Json;

public class TutorialGiftShow : BoxingCommand
{
	private bool show;

	public TutorialGiftShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		// Hiding skips the database lookup entirely.
		if (show) {
			Remaining gift = BoxingSqlite.GetInstance().GetRemaining("TutorialGift");
			goPool.FindComponent<UISprite>("tutorialgifticon").spriteName = gift.UID;
			goPool.FindComponent<UILabel>("tutorialgiftcount").text = gift.Count.ToString();
		}
		goPool.Find("tutorialgiftpanel").SetActiveRecursively(show);
		OnExecuteEnd(commander, obj);
	}
}
