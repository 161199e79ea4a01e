using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

/// <summary>
/// The locked ring notice: the career whose win unlocks the ring.
/// </summary>
public class UIHandlerLockedScene : UIHandlerLocked<UIHandlerLockedScene.LockedSceneEvent>
{
	public class LockedSceneEvent : IEvent
	{
		public bool close;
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

	protected override bool Closes(LockedSceneEvent lockedEvent)
	{
		return lockedEvent.close;
	}

	protected override string Unlock(LockedSceneEvent lockedEvent)
	{
		List<Career> careers = BoxingSqlite.GetInstance().GetCareers();
		for (int i = 1; i < careers.Count; i++) {
			if (careers[i].Scene == lockedEvent.scene.UID) {
				return "Win " + careers[i - 1].Name + " to unlock " + lockedEvent.scene.Name;
			}
		}
		return null;
	}
}
