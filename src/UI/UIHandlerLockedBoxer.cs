using System;
using System.Collections.Generic;
using Jalrinor.Excel.Json;

/// <summary>
/// The locked boxer notice: what unlocks the boxer first, in the first career that lists him:
/// winning the career before it when he leads its list (the scoreboard unlocks him then), else
/// beating him there.
/// </summary>
public class UIHandlerLockedBoxer : UIHandlerLocked<UIHandlerLockedBoxer.LockedBoxerEvent>
{
	public class LockedBoxerEvent : LockedEvent
	{
		public BoxerInfo boxerInfo;
	}

	protected override string Notice()
	{
		return "boxerlocked";
	}

	protected override string Character()
	{
		return BoxingUIEpic.CharacterName.BoxerLocked;
	}

	protected override string Unlock(LockedBoxerEvent lockedEvent)
	{
		List<Career> careers = BoxingSqlite.GetInstance().GetCareers();
		for (int i = 0; i < careers.Count; i++) {
			int at = Array.IndexOf(careers[i].Boxers.Split(','), lockedEvent.boxerInfo.boxer.UID);
			if (at == 0 && i > 0) {
				return "Win " + careers[i - 1].Name + " to unlock " + lockedEvent.boxerInfo.Name;
			}
			if (at >= 0) {
				return "Beat " + lockedEvent.boxerInfo.Name + " in " + careers[i].Name + " to unlock";
			}
		}
		return null;
	}
}
