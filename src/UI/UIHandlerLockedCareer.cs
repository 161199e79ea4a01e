using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

/// <summary>
/// The locked career notice: the career whose win makes this one available.
/// </summary>
public class UIHandlerLockedCareer : UIHandlerLocked<UIHandlerLockedCareer.LockedCareerEvent>
{
	public class LockedCareerEvent : IEvent
	{
		public bool close;
		public Career career;
	}

	protected override string Notice()
	{
		return "careerlocked";
	}

	protected override string Character()
	{
		return BoxingUIEpic.CharacterName.CareerLocked;
	}

	protected override bool Closes(LockedCareerEvent lockedEvent)
	{
		return lockedEvent.close;
	}

	protected override string Unlock(LockedCareerEvent lockedEvent)
	{
		List<Career> careers = BoxingSqlite.GetInstance().GetCareers();
		for (int i = 1; i < careers.Count; i++) {
			if (careers[i].No == lockedEvent.career.No) {
				return "Win " + careers[i - 1].Name + " to unlock " + lockedEvent.career.Name;
			}
		}
		return null;
	}
}
