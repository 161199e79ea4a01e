/*
 * Base for popup controllers. Showing runs "dialogIn" on the object named by GoName, and on
 * ShowComplete the callback shows the popup named by PanelName. Hiding mirrors this with
 * "dialogOut", HideComplete and HidePopup. A null or empty GoName skips the animation and so also
 * the popup step. An empty PanelName skips only the popup step.
 */
using UnityEngine;

public abstract class BoxingUIMinister : AbsUIMinister
{
	/// <summary>
	/// The pool and switcher singletons are fetched once in the constructor for subclasses and the
	/// state callbacks.
	/// </summary>
	protected GameObjectPool goPool;
	protected UISwitcher uiSwitcher;

	public BoxingUIMinister()
	{
		goPool = GameObjectPool.GetInstance();
		uiSwitcher = UISwitcher.GetInstance();
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info) 
	{
		if (!string.IsNullOrEmpty (GoName ())) {
						BoxingUIEpic.RunUICommand (GoName (), "dialogIn",OnShowState);
				}
	}

	public override void Retire (AbsUIEpic epic, AbsUIDominator dominator, object info) 
	{
		if (!string.IsNullOrEmpty (GoName ())) {
						BoxingUIEpic.RunUICommand (GoName (), "dialogOut",OnHideState);
				}
	}

	public abstract string GoName();
	public abstract string PanelName();

	/// <summary>
	/// Virtual so subclasses can replace or extend the step after the show animation; only
	/// ShowComplete is acted on.
	/// </summary>
	public virtual void OnShowState(UICommandState state) 
	{
				switch (state) {
				case UICommandState.ShowComplete:
						if (!string.IsNullOrEmpty (PanelName ())) {
								uiSwitcher.ShowPopup (PanelName ());
						}
						break;
				}
		}

	/// <summary>
	/// Only HideComplete is acted on; subclasses that call this first get the popup hidden before
	/// their own work.
	/// </summary>
	public virtual void OnHideState(UICommandState state) 
	{
		switch(state) {
		case UICommandState.HideComplete:
			if (!string.IsNullOrEmpty (PanelName ())) {
				uiSwitcher.HidePopup (PanelName ());
			}
			break;
		}
	}
}
