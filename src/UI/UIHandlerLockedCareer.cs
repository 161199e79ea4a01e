using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// The locked career notice (careerlockedpanel): the career whose win makes this one available.
/// </summary>
public class UIHandlerLockedCareer : UIHandler
{
	public class LockedCareerEvent : IEvent
	{
		public bool close;
		public Career career;
	}

	protected override void Awake()
	{
		base.Awake();
		EventManager.GetInstance().Register<LockedCareerEvent>(OnLocked);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<LockedCareerEvent>(OnLocked);
	}

	void OnLocked(LockedCareerEvent lockedEvent)
	{
		if (lockedEvent.close) {
			UISwitcher.GetInstance().HidePopup("careerlockedpanel");
			return;
		}
		List<Career> careers = BoxingSqlite.GetInstance().GetCareers();
		for (int i = 1; i < careers.Count; i++) {
			if (careers[i].No == lockedEvent.career.No) {
				GameObjectPool.GetInstance().FindComponent<UILabel>("careerlocked_txt").text = "Win " + careers[i - 1].Name + " to unlock " + lockedEvent.career.Name;
			}
		}
		UISwitcher.GetInstance().ShowPopup("careerlockedpanel");
		BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.CareerLocked);
	}

	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		if (!"close_careerlocked".Equals(uiEvent.name)) {
			return false;
		}
		BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.CareerLocked);
		return true;
	}
}
