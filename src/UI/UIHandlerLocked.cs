using System;
using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// A locked notice's event: close hides the notice, else it shows.
/// </summary>
public class LockedEvent : IEvent
{
	public bool close;
}

/// <summary>
/// A locked notice in the scene (NOTICEpanel): on its event it shows what unlocks the boxer, career
/// or ring in NOTICE_txt, on a close event it hides, and its close button (close_NOTICE) retires it.
/// </summary>
public abstract class UIHandlerLocked<T> : UIHandler where T : LockedEvent
{
	protected abstract string Notice();

	protected abstract string Character();

	/// <summary>
	/// What unlocks it, or null when nothing does.
	/// </summary>
	protected abstract string Unlock(T lockedEvent);

	/// <summary>
	/// Winning the career before the first one that opens it, or null when none does.
	/// </summary>
	protected static string WinToUnlock(Predicate<Career> opens, string name)
	{
		List<Career> careers = BoxingSqlite.GetInstance().GetCareers();
		for (int i = 1; i < careers.Count; i++) {
			if (opens(careers[i])) {
				return "Win " + careers[i - 1].Name + " to unlock " + name;
			}
		}
		return null;
	}

	protected override void Awake()
	{
		base.Awake();
		EventManager.GetInstance().Register<T>(OnLocked);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<T>(OnLocked);
	}

	void OnLocked(T lockedEvent)
	{
		if (lockedEvent.close) {
			UISwitcher.GetInstance().HidePopup(Notice() + "panel");
			return;
		}
		string unlock = Unlock(lockedEvent);
		if (unlock != null) {
			GameObjectPool.GetInstance().FindComponent<UILabel>(Notice() + "_txt").text = unlock;
		}
		UISwitcher.GetInstance().ShowPopup(Notice() + "panel");
		BoxingUIEpic.GetInstance().Assist(Character());
	}

	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		if (!("close_" + Notice()).Equals(uiEvent.name)) {
			return false;
		}
		BoxingUIEpic.GetInstance().Retire(Character());
		return true;
	}
}
