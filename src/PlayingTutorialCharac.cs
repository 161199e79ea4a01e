/*
 * Screen controller for the tutorial match. A fresh takeover runs PlayingTutorialInit, and every
 * other transition is an empty override. Its GoName and PanelName match the pause screen's.
 */
using UnityEngine;
using Jalrinor.Cs;

public class PlayingTutorialCharac : BoxingUIDominator
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.PlayingTutorial;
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
		// Returning over another screen does nothing, and base.Usurp is not called either.
		if (usurped != null) 
		{
			return;
		}

		SingletonScript<Commander>.GetInstance().Execute(new PlayingTutorialInit());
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
