/*
 * Screen controller for the gym entry. A fresh takeover runs GymInit, and every other transition
 * goes to the base class. Its GoName and PanelName name the same fighter-choice panel as
 * BoxerChooseCharac.
 */
using UnityEngine;
using Jalrinor.Cs;

public class GymCharac : BoxingUIDominator
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.Gym;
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
		// When this screen replaces another one, the base Usurp runs and GymInit is not issued.
		if (usurped != null) 
		{
			base.Usurp(epic, usurped, info);
			return;
		}

		SingletonScript<Commander>.GetInstance().Execute(new GymInit());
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
