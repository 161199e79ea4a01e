using System;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

/// <summary>
/// The locked boxer notice: the first career where beating the boxer unlocks it.
/// </summary>
public class UIHandlerLockedBoxer : UIHandlerLocked<UIHandlerLockedBoxer.LockedBoxerEvent>
{
	public class LockedBoxerEvent : IEvent
	{
		public bool close;
		public BoxerInfo boxerInfo;
	}

	protected override string Notice()
	{
		return "boxerlocked";
	}

	protected override string Character()
	{
		return BoxingUIEpic.CharacterName.BoxerLocked;
	}

	protected override bool Closes(LockedBoxerEvent lockedEvent)
	{
		return lockedEvent.close;
	}

	protected override string Unlock(LockedBoxerEvent lockedEvent)
	{
		foreach (Career career in BoxingSqlite.GetInstance().GetCareers()) {
			if (Array.IndexOf(career.Boxers.Split(','), lockedEvent.boxerInfo.boxer.UID) >= 0) {
				return "Beat " + lockedEvent.boxerInfo.Name + " in " + career.Name + " to unlock";
			}
		}
		return null;
	}
}
