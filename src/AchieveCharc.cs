/*
 * Popup controller for the achievements screen. On show it plays the inherited dialog animation on
 * "UI_Achieve_Camera", which ends by opening "achievementspanel". It then runs AchievementInit,
 * plays a sound and logs the achievement count.
 */
using Jalrinor.Cs;

public class AchieveCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.Achieve;
	}

	public override string GoName()
	{
		return "UI_Achieve_Camera";
	}

	public override string PanelName()
	{
		return "achievementspanel";
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Assist(epic, dominator, info);

        SingletonScript<Commander>.GetInstance().Execute(new AchievementInit(true));

		SoundManager.GetInstance().PlayEffect("fx_menu_popout");

        // The count is read from the list adapter found in the object pool under "Achievement".
        FlurryLogger.Achievement_Open(GameObjectPool.GetInstance().FindComponent<UIAchieveItemListAdapter>("Achievement").achieveCount);
    }

	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
        base.Retire(epic, dominator, info);
	}
}
