/*
 * Screen controller for choosing a fighter. On a fresh takeover it restarts sound and runs the
 * fighter-choice and player-info commands. It also switches off the reward and energy panels and
 * both tutorial objects, then slides in the title. When the profile screen takes over, only the
 * name and title panels are hidden. Any other takeover goes to the base class.
 */
using UnityEngine;
using Jalrinor.Cs;

public class BoxerChooseCharac : BoxingUIDominator
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.BoxerChoose;
	}

	public override string GoName()
	{
		return "chooseyourfighterpanel";
	}

	public override string PanelName()
	{
		return "chooseyourfighterpanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info) 
	{ 
		// A non-null usurped means this screen replaced another one, so only the base handling
		// runs and the setup below is skipped.
		if (usurped != null) 
		{
			base.Usurp(epic, usurped, info);
			return;
		}

		SoundManager.GetInstance().CheckAndPlay();

		SingletonScript<Commander>.GetInstance().Execute(new BoxerChoose());

		SingletonScript<Commander>.GetInstance().Execute(new InitPlayerInfo());
		
		// These three pooled panels are switched off before the title animation starts.
		goPool.Find("videorewardpanel").SetActiveRecursively(false);
		goPool.Find("energypanel").SetActiveRecursively(false);
		goPool.Find("energynotificationpanel").SetActiveRecursively(false);
		
		BoxingUIEpic.RunUICommand("titlepanelchooseyourfighter", "ch_topIn");

		GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
		GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
	}

    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info) {
		base.Suppressed(epic, suppresser, info);
	}

    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info) {
        // The match is by name string, so the usurper's Name must equal the BoxerProfile key
        // exactly for the lighter hide to apply.
        if (usurper.Name.Equals(BoxingUIEpic.CharacterName.BoxerProfile))
        {
            goPool.Find("namepanel01").SetActiveRecursively(false);
            goPool.Find("titlepanelchooseyourfighter").SetActiveRecursively(false);
        }
        else
        {
            base.Usurped(epic, usurper, info);
        }
	}

	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		base.Suppress(epic, suppressed, info);
	}
}
