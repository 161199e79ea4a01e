using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.UI;

/// <summary>
/// Starts the fight of the picked pair: quick play in the picked ring with the picked rounds, a
/// career fight in the career's ring with the first round count and time. A new match after the
/// final stats keeps the last fight's ring and rounds.
/// </summary>
public class SelectBoxerNext : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		BoxingSelectBoxerParam select = (BoxingSelectBoxerParam)BoxingSceneParam.Get(BoxingSelectBoxerScene.NAME);
		BoxingPlayingSceneParam param = (BoxingPlayingSceneParam)BoxingSceneParam.Get(BoxingPlayingScene.NAME);
		param.player1Info = Selector(1).Current();
		param.player2Info = Selector(2).Current();
		param.career = select.career;
		param.sceneType = select.career == null ? SceneType.QuickPlay : SceneType.Career;
		if (select.career != null) {
			param.scene = BoxingSqlite.GetInstance().GetScene(select.career.Scene);
			param.roundCount = GlobalHelper.RoundCounts[0];
			param.roundTime = GlobalHelper.RoundTimes[0];
		} else if (select.sceneType == SceneType.QuickPlay) {
			param.scene = goPool.FindComponent<UISceneSelector>("Scene").GetItem(goPool.FindComponent<UIGallery>("scene_uigallery").currentIndex);
			param.roundCount = GlobalHelper.RoundCounts[goPool.FindComponent<UIGallery>("roundcount_uigallery").currentIndex];
			param.roundTime = GlobalHelper.RoundTimes[goPool.FindComponent<UIGallery>("roundtime_uigallery").currentIndex];
		}
		Fight(param, commander);
		OnExecuteEnd(commander, obj);
	}

	/// <summary>
	/// Hands the param to BoxingPlaying and loads it behind the black fade.
	/// </summary>
	public static void Fight(BoxingPlayingSceneParam param, Commander commander)
	{
		SceneManager.GetInstance().SetSceneParams(BoxingPlayingScene.NAME, param);
		BoxingUIEpic.RunUICommand(BoxingUIEpic.CharacterName.Black, UICommandBlack.NAME, state => {
			if (state == UICommandState.End) {
				SceneManager.GetInstance().LoadLevelAsync(BoxingLoadingScene.NAME, BoxingPlayingScene.NAME, commander);
			}
		});
	}

	public static void BoxerLocked(BoxerInfo boxerInfo)
	{
		UIHandlerLockedBoxer.LockedBoxerEvent lockedEvent = new UIHandlerLockedBoxer.LockedBoxerEvent();
		lockedEvent.boxerInfo = boxerInfo;
		EventManager.GetInstance().Post(lockedEvent);
	}

	public static UIPlayerSelector Selector(int player)
	{
		return GameObjectPool.GetInstance().FindComponent<UIPlayerSelector>("UIPlayer" + player);
	}

	/// <summary>
	/// Moves a corner's boxer list; only in quick play, as the career sets the pair.
	/// </summary>
	public static void Move(int player, bool next)
	{
		if (!BoxingUIEpic.CharacterName.SelectBoxerQuickPlay.Equals(BoxingUIEpic.GetInstance().potentate.Name)) {
			return;
		}
		UIPlayerSelector selector = Selector(player);
		selector.currentIndex = SelectSceneNext.Step(selector.currentIndex, next, selector.Items.Count);
		ShowPlayer(player);
	}

	/// <summary>
	/// The corner's boxer name (name01, name02) and its lock (lock01, lock02).
	/// </summary>
	public static void ShowPlayer(int player)
	{
		BoxerInfo info = Selector(player).Current();
		GameObjectPool.GetInstance().FindComponent<UILabel>("name0" + player).text = info.Name;
		GameObjectPool.GetInstance().Find("lock0" + player).SetActiveRecursively(info.boxer.Locked);
	}
}
