/// <summary>
/// What a scene is opened for.
/// </summary>
public enum SceneType
{
	QuickPlay,
	Career,
	CareerLoop,
	FinalStats,
	Gym,
	Profile
}
