using Jalrinor.Excel.Json;

/// <summary>
/// The locked ring notice: the career whose win unlocks the ring.
/// </summary>
public class UIHandlerLockedScene : UIHandlerLocked<UIHandlerLockedScene.LockedSceneEvent>
{
	public class LockedSceneEvent : LockedEvent
	{
		public Scene scene;
	}

	protected override string Notice()
	{
		return "scenelocked";
	}

	protected override string Character()
	{
		return BoxingUIEpic.CharacterName.SceneLocked;
	}

	protected override string Unlock(LockedSceneEvent lockedEvent)
	{
		return WinToUnlock(career => career.Scene == lockedEvent.scene.UID, lockedEvent.scene.Name);
	}
}
