using UnityEngine;

/// <summary>
/// Turns the training notifications on or off and remembers it (PlayerPrefs "notificationOn").
/// </summary>
public class NotificationShow : BoxingCommand
{
	private bool show;

	public NotificationShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		PlayerPrefs.SetInt("notificationOn", show ? 1 : 0);
		OnExecuteEnd(commander, obj);
	}
}
