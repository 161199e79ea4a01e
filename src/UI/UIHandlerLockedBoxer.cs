using System;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// The locked boxer notice (boxerlockedpanel): the first career where beating the boxer unlocks it.
/// </summary>
public class UIHandlerLockedBoxer : UIHandler
{
	public class LockedBoxerEvent : IEvent
	{
		public bool close;
		public BoxerInfo boxerInfo;
	}

	protected override void Awake()
	{
		base.Awake();
		EventManager.GetInstance().Register<LockedBoxerEvent>(OnLocked);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<LockedBoxerEvent>(OnLocked);
	}

	void OnLocked(LockedBoxerEvent lockedEvent)
	{
		if (lockedEvent.close) {
			UISwitcher.GetInstance().HidePopup("boxerlockedpanel");
			return;
		}
		foreach (Career career in BoxingSqlite.GetInstance().GetCareers()) {
			if (Array.IndexOf(career.Boxers.Split(','), lockedEvent.boxerInfo.boxer.UID) >= 0) {
				GameObjectPool.GetInstance().FindComponent<UILabel>("boxerlocked_txt").text = "Beat " + lockedEvent.boxerInfo.Name + " in " + career.Name + " to unlock";
				break;
			}
		}
		UISwitcher.GetInstance().ShowPopup("boxerlockedpanel");
		BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.BoxerLocked);
	}

	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		if (!"close_boxerlocked".Equals(uiEvent.name)) {
			return false;
		}
		BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.BoxerLocked);
		return true;
	}
}
