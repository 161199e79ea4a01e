using Jalrinor.Events;
using Jalrinor.UI;

/// <summary>
/// A locked notice in the scene (NOTICEpanel): on its event it shows what unlocks the boxer, career
/// or ring in NOTICE_txt, on a close event it hides, and its close button (close_NOTICE) retires it.
/// </summary>
public abstract class UIHandlerLocked<T> : UIHandler where T : IEvent
{
	protected abstract string Notice();

	protected abstract string Character();

	protected abstract bool Closes(T lockedEvent);

	/// <summary>
	/// What unlocks it, or null when nothing does.
	/// </summary>
	protected abstract string Unlock(T lockedEvent);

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
		if (Closes(lockedEvent)) {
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
