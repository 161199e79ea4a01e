/// <summary>
/// Boxer actions whose names double as the animation clips BoxerAnimationHelper plays.
/// </summary>
public class BoxerUtils
{
	public enum Strategy
	{
		idle_stand,
		relax,
		clinch_hug,
		clinch_hugged,
		clinch_hold,
		clinch_pinioned,
		clinch_push,
		clinch_pushedback
	}
}
