/// <summary>
/// Shows the career done popup with the player's final rank and reward, or hides it.
/// </summary>
public class CareerDoneShow : BoxingCommand
{
	private bool show;

	public CareerDoneShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("careerdonepanel").SetActiveRecursively(show);
		if (show) {
			CareerManager career = SelectBoxerCareerLoopCharac.Career();
			goPool.FindComponent<UILabel>("careerdone_rank").text = "Rank " + career.PlayerRank();
			goPool.FindComponent<UILabel>("careerdone_reward").text = "+" + UIRankListAdapter.GetCareerReward(career);
		}
		OnExecuteEnd(commander, obj);
	}
}
