/// <summary>
/// Phases of a fight; GameManager sets Ready, Fight and Over.
/// </summary>
public enum GameState
{
	None,
	Ready,
	Fight,
	Rest,
	Over
}
