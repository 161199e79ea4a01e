using UnityEngine;

/// <summary>
/// Plays a boxer's action: the animation named after the strategy.
/// </summary>
public static class BoxerAnimationHelper
{
	/// <summary>
	/// Blends into the action, unless it is still playing.
	/// </summary>
	public static void DoAction(GameObject go, BoxerUtils.Strategy strategy)
	{
		Animation animation = go.GetComponent<Animation>();
		if (!animation.IsPlaying(strategy.ToString())) {
			animation.CrossFade(strategy.ToString());
		}
	}

	/// <summary>
	/// Starts the action at once.
	/// </summary>
	public static void PlayAction(GameObject go, BoxerUtils.Strategy strategy)
	{
		go.GetComponent<Animation>().Play(strategy.ToString());
	}
}
