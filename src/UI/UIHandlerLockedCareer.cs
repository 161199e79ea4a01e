using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

public class UIHandlerLockedCareer : UIHandler
{
	public class LockedCareerEvent : IEvent
	{
		public bool close;
	}

	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		return false;
	}
}
