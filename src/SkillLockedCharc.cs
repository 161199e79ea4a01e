/*
 * Popup controller for the locked-skill notice. It uses the inherited animation and sound on show.
 * After the hide completes it refreshes the skill punch adapter.
 */
using Jalrinor.Cs;

public class SkillLockedCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.SkillLocked;
	}
	
	public override string GoName()
	{
		return "UI_SkillLocked_Camera";
	}
	
	public override string PanelName()
	{
		return "skilllockedpanel";
	}
	
	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Assist(epic, dominator, info);
		
		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
	}
	
	public override void OnHideState(UICommandState state)
	{
		// The base hides the popup first, then UpdateSkillPunch runs on the adapter pooled as
		// "SkillPunch".
		base.OnHideState(state);
		
		switch(state) {
		case UICommandState.HideComplete:
			goPool.FindComponent<SkillPunchAdapter>("SkillPunch").UpdateSkillPunch();
			break;
		}
	}
}
