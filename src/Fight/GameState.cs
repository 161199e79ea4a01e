public enum GameState
{
	None,
	Rest
}
