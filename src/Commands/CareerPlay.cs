using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;

/// <summary>
/// Plays the gallery's career: an unavailable one shows its locked notice; an open one (started
/// over when all done) loads BoxingSelectBoxer on the career's next fight.
/// </summary>
public class CareerPlay : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		Career career = BoxingSqlite.GetInstance().GetCareers()[goPool.FindComponent<UIGallery>("career_uigallery").currentIndex];
		if (CareerManager.CareerState.Unavailable.ToString().Equals(career.State)) {
			UIHandlerLockedCareer.LockedCareerEvent lockedEvent = new UIHandlerLockedCareer.LockedCareerEvent();
			lockedEvent.career = career;
			EventManager.GetInstance().Post(lockedEvent);
		} else {
			CareerManager careerManager = new CareerManager(career);
			if (careerManager.IsAllDone()) {
				careerManager.Reset();
			}
			BoxingSelectBoxerParam param = new BoxingSelectBoxerParam();
			param.sceneType = SceneType.Career;
			param.career = career;
			SceneManager.GetInstance().SetSceneParams(BoxingSelectBoxerScene.NAME, param);
			BoxingUIEpic.RunUICommand(BoxingUIEpic.CharacterName.Black, UICommandBlack.NAME, state => {
				if (state == UICommandState.End) {
					SceneManager.GetInstance().LoadLevelAsync(BoxingLoadingScene.NAME, BoxingSelectBoxerScene.NAME, commander);
				}
			});
		}
		OnExecuteEnd(commander, obj);
	}
}
