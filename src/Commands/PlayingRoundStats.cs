/*
 * Fills the round-stats panel from RoundManager's current round and shows it, or hides it.
 */
using Jalrinor.Boxing.Model;

/// <summary>
/// Shows the round-stats panel, filled with the round just fought, or hides it.
/// </summary>
public class PlayingRoundStats : BoxingCommand
{
	private bool show;
	private bool anim;

	public PlayingRoundStats(bool show, bool anim)
	{
		this.show = show;
		this.anim = anim;
	}

	public override void Execute(Commander commander, object obj)
	{
		if (show) {
			RoundManager roundManager = RoundManager.GetInstance();
			RoundStats stats = roundManager.Current();
			// CurrentRound is zero-based, so round 0 shows as ROUND 1.
			goPool.FindComponent<UILabel>("rs_round").text = "ROUND " + (roundManager.CurrentRound + 1);
			// Labels are suffixed 1 and 2 while the stats arrays use indexes 0 and 1; for example,
			// punches[0] goes to rs_punches1.
			for (int player = 0; player < 2; player++) {
				goPool.FindComponent<UILabel>("rs_punches" + (player + 1)).text = stats.punches[player].ToString();
				goPool.FindComponent<UILabel>("rs_hits" + (player + 1)).text = stats.hits[player].ToString();
				goPool.FindComponent<UILabel>("rs_knockdowns" + (player + 1)).text = stats.knockdowns[player].ToString();
			}
		}
		// The animation starts before the panel's active flag is set, both when showing and when
		// hiding.
		if (anim) {
			BoxingUIEpic.RunUICommand("roundstatspanel", show ? "pl_roundstatsIn" : "pl_roundstatsOut");
		}
		goPool.Find("roundstatspanel").active = show;
		OnExecuteEnd(commander, obj);
	}
}
