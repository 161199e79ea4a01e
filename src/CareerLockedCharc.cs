/*
 * Popup controller for the locked-career notice. It bypasses the base animation entirely. Showing
 * plays a sound, a bottom feature view and a banner. Closing posts a close event for the
 * locked-career handler and hides the feature view.
 */
using Jalrinor.Cs;
using Jalrinor.Events;

public class CareerLockedCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.CareerLocked;
	}
	
	public override string GoName()
	{
		// The null names would make the inherited animation a no-op, but Assist and Retire below
		// do not call the base.
		return null;
	}
	
	public override string PanelName()
	{
		return null;
	}

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
		Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
		Adunion4Unity.Instance.ShowBanner("8");
	}

	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		// The handler is told to close through the event's close flag.
		UIHandlerLockedCareer.LockedCareerEvent lockedEvent = new UIHandlerLockedCareer.LockedCareerEvent();
		lockedEvent.close = true;
		EventManager.GetInstance().Post<UIHandlerLockedCareer.LockedCareerEvent>(lockedEvent);
		Platform.HideFeatureview();
	}
}
