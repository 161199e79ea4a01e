/*
 * Popup controller for the locked-scene notice. It bypasses the base animation. Showing plays a
 * sound, a bottom feature view and a banner. Closing posts a close event for the locked-scene
 * handler and hides the feature view.
 */
using Jalrinor.Cs;
using Jalrinor.Events;

public class SceneLockedCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.SceneLocked;
	}
	
	public override string GoName()
	{
		// The null names would make the inherited animation a no-op, but Assist and Retire do not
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
		UIHandlerLockedScene.LockedSceneEvent lockedEvent = new UIHandlerLockedScene.LockedSceneEvent();
		lockedEvent.close = true;
		EventManager.GetInstance().Post<UIHandlerLockedScene.LockedSceneEvent>(lockedEvent);
		Platform.HideFeatureview();
	}
}
