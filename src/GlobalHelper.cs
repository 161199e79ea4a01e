/// <summary>
/// The game's tuning values.
/// </summary>
public static class GlobalHelper
{
	// A clinch release heals the pusher by its health times ClinchHPRatio, times ClinchDecay for
	// each earlier clinch.
	public static float ClinchHPRatio = 0.1f;
	public static float ClinchDecay = 0.5f;

	// Bucks prices.
	public static float RefillEnergyBucks = 5f;
	public static float UnlockSkillSlotBucks = 10f;

	// Share of the opponent's AwardCoins paid for a loss or a draw.
	public static float PrizeCoefLose = 0.5f;

	// A gym exercise lasts GymExerciseTime seconds; every GymHitsPerPoint hits in it raise the
	// trained attribute by one.
	public static float GymExerciseTime = 30f;
	public static int GymHitsPerPoint = 10;

	// Coins price of a paid training and the attribute points it adds.
	public static int TrainingCoins = 100;
	public static int TrainingStep = 1;

	// The tutorial fight: one round of a minute.
	public static int TutorialRoundCount = 1;
	public static float TutorialRoundTime = 60f;

	// Quick play's round counts and round times (seconds); career fights take the first of each.
	public static int[] RoundCounts = { 3, 6, 9, 12 };
	public static int[] RoundTimes = { 60, 120, 180 };

	// League points for a career win and a draw.
	public static int CareerWinPoints = 3;
	public static int CareerDrawPoints = 1;
}
