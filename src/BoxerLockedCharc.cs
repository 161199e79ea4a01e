/*
 * Popup controller for the locked-boxer notice. Its GoName and PanelName are null, and Assist and
 * Retire are overridden without calling the base. Showing plays a sound, a bottom feature view and
 * a banner. Closing posts a close event for the locked-boxer handler and hides the feature view.
 */
using Jalrinor.Cs;
using Jalrinor.Events;

public class BoxerLockedCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.BoxerLocked;
	}

	public override string GoName()
	{
		// A null name would make the inherited animation a no-op, but the overrides below never
		// call the base.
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
		UIHandlerLockedBoxer.LockedBoxerEvent lockedEvent = new UIHandlerLockedBoxer.LockedBoxerEvent();
		lockedEvent.close = true;
		EventManager.GetInstance().Post<UIHandlerLockedBoxer.LockedBoxerEvent>(lockedEvent);
		Platform.HideFeatureview();
	}
}
