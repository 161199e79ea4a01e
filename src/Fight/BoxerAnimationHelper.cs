using UnityEngine;

public static class BoxerAnimationHelper
{
	public static void DoAction(GameObject go, BoxerUtils.Strategy strategy)
	{
	}

	public static void PlayAction(GameObject go, BoxerUtils.Strategy strategy)
	{
	}
}
