/*
 * Screen controller for an active match. A fresh takeover runs PlayingInit. All other transitions
 * are empty overrides, so none of the base dominator handling runs.
 */
using UnityEngine;
using Jalrinor.Cs;

public class PlayingCharac : BoxingUIDominator
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.Playing;
	}
	
	public override string GoName()
	{
		return "UI_GymPause_Camera";
	}
	
	public override string PanelName() 
	{
		return "pausedpanel";
	}
	
	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info) 
	{ 
		// Unlike the gym and choose screens, a non-null usurped returns without calling
		// base.Usurp.
		if (usurped != null) 
		{
			return;
		}

		SingletonScript<Commander>.GetInstance().Execute(new PlayingInit());
	}
	
    /// <summary>
    /// These empty bodies replace the base transitions completely.
    /// </summary>
    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info) 
    {
	}
	
    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info) 
    {
	}
	
	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info) 
    {
	}
	
}
