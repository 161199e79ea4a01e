using Jalrinor.Excel.Json;

/// <summary>
/// The locked career notice: the career whose win makes this one available.
/// </summary>
public class UIHandlerLockedCareer : UIHandlerLocked<UIHandlerLockedCareer.LockedCareerEvent>
{
	public class LockedCareerEvent : LockedEvent
	{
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

	protected override string Unlock(LockedCareerEvent lockedEvent)
	{
		return WinToUnlock(career => career.No == lockedEvent.career.No, lockedEvent.career.Name);
	}
}
