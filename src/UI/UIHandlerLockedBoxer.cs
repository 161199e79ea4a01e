using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

public class UIHandlerLockedBoxer : UIHandler
{
	public class LockedBoxerEvent : IEvent
	{
		public bool close;
	}

	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		return false;
	}
}
