using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

public class UIHandlerLockedScene : UIHandler
{
	public class LockedSceneEvent : IEvent
	{
		public bool close;
		public Scene scene;
	}

	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		return false;
	}
}
