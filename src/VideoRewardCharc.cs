/*
 * Popup controller for a video reward. Before animating, it fills the icon and count label from
 * the Remaining passed as info. It then runs the inherited dialog animation, plays a sound and
 * shows a bottom feature view and banner. Closing runs the base hide and hides the feature view.
 */
using System.Collections.Generic;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;

public class VideoRewardCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.VideoReward;
	}
    
	public override string GoName()
	{
		return "UI_Energy_Camera";
	}
	
	public override string PanelName()
	{
		return "videorewardpanel";
	}
	
	private static Dictionary<string, int> _iconIndex;
	
	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		// info must be a Remaining; its UID picks the icon and its Count sets the label.
		Remaining reward = (Remaining)info;
		UISprite iconSprite = GameObjectPool.GetInstance().FindComponent<UISprite>("videoreward_icon01");
		UILabel rewardCount = GameObjectPool.GetInstance().FindComponent<UILabel>("videoreward_count");
		
		// Any UID other than Coins, Bucks or Energy leaves the sprite name unchanged from its
		// previous value.
		switch (reward.UID)
		{
		case "Coins":
			iconSprite.spriteName = "coin_01";
			break;
		case "Bucks":
			iconSprite.spriteName = "money_01";
			break;
		case "Energy":
			iconSprite.spriteName = "energy_01";
			break;
		}

        // A Count of 5 shows as "x5".
        rewardCount.text = "x" + reward.Count.ToString();

        // The icon and count are set before the animation starts, so the popup opens already
        // filled.
        base.Assist(epic, dominator, info);
		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
		Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
		Adunion4Unity.Instance.ShowBanner("8");
    }
	
	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Retire(epic, dominator, info);
		Platform.HideFeatureview();
	}
}
