using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// The locked ring notice (scenelockedpanel): the career whose win unlocks the ring.
/// </summary>
public class UIHandlerLockedScene : UIHandler
{
	public class LockedSceneEvent : IEvent
	{
		public bool close;
		public Scene scene;
	}

	protected override void Awake()
	{
		base.Awake();
		EventManager.GetInstance().Register<LockedSceneEvent>(OnLocked);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<LockedSceneEvent>(OnLocked);
	}

	void OnLocked(LockedSceneEvent lockedEvent)
	{
		if (lockedEvent.close) {
			UISwitcher.GetInstance().HidePopup("scenelockedpanel");
			return;
		}
		List<Career> careers = BoxingSqlite.GetInstance().GetCareers();
		for (int i = 1; i < careers.Count; i++) {
			if (careers[i].Scene == lockedEvent.scene.UID) {
				GameObjectPool.GetInstance().FindComponent<UILabel>("scenelocked_txt").text = "Win " + careers[i - 1].Name + " to unlock " + lockedEvent.scene.Name;
			}
		}
		UISwitcher.GetInstance().ShowPopup("scenelockedpanel");
		BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.SceneLocked);
	}

	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		if (!"close_scenelocked".Equals(uiEvent.name)) {
			return false;
		}
		BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.SceneLocked);
		return true;
	}
}
