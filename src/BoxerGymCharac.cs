/*
 * Screen controller for the gym. On a fresh takeover it queues boxer setup and then gym setup, and
 * animates the title and three gym panels through nested callbacks. When the last panel finishes,
 * it starts the gym tutorial if the tutorialGymMain flag is false, or hides both tutorial objects
 * if the flag is true. All other transitions go to the base class.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Srv;
using Event = Jalrinor.Events.Event;
using Jalrinor.Events;
using Jalrinor.Excel;
using Quatator.Core.Notifications;
using Quatator.Core;

public class BoxerGymCharac : BoxingUIDominator
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.BoxerGym;
	}

	public override string GoName()
	{
		return "gympanel";
	}

	public override string PanelName() 
	{
		return "gympanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info) 
	{ 
		// Replacing another screen skips the setup commands and the whole animation chain.
		if (usurped != null) 
		{
			base.Usurp(epic, usurped, info);
			return;
		}
		
		SoundManager.GetInstance().CheckAndPlay();

		// The commands go in array order, BoxerInit before BoxerGym.
		SingletonScript<Commander>.GetInstance().ExecuteCommandQueue(new AbsCommand[] { new BoxerInit(), new BoxerGym() });

		// The title command has no callback, so it runs alongside the panel chain and does not
		// gate it.
		BoxingUIEpic.RunUICommand("titlepanelgym", "gym_topIn");
		// Each panel animates in only after the previous command reports FINISH, so the
		// three panels appear one after another.
		BoxingUIEpic.RunUICommand("gympanel01", "gym_bottomIn", (UICommandState state) => 
		{ 
			// Only FINISH is acted on; any other state reported by the first panel's command is
			// ignored.
			switch(state) {
			case UICommandState.FINISH:
				BoxingUIEpic.RunUICommand("gympanel02", "gym_attrIn");
				BoxingUIEpic.RunUICommand("gympanel03", "gym_trainingIn", (UICommandState stateB) => 
				{ 
					switch(stateB) {
					case UICommandState.FINISH:
						// When the flag is false the gym tutorial plays and only the profile
						// tutorial is hidden. Otherwise both tutorial objects are hidden.
						if (!BoxingPref.GetInstance().tutorialGymMain)
						{
							GameObjectPool.GetInstance().FindComponent<GymMainTutorialManager>("GymMainT").PlayingTutorial();
							GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
						}
						else
						{
							GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
							GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
						}
						break; 
					}
				});
				break; 
			} 
		});
	}

	public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info) {
		base.Suppressed(epic, suppresser, info);
	}

	public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info) {
		base.Usurped(epic, usurper, info);
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		base.Suppress(epic, suppressed, info);
	}
}
