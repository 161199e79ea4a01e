using Jalrinor.Excel.Json;

/// <summary>
/// A career's league: the player against the career's boxers, then the finals.
/// </summary>
public class CareerManager
{
	public enum CareerState
	{
		Unavailable,
		Available,
		Win
	}

	public Career career;

	public CareerManager(Career career)
	{
		this.career = career;
	}

	public void Reset()
	{
	}

	public int PlayerIndex()
	{
		return 0;
	}

	public int PlayerRank()
	{
		return 0;
	}

	public int NextOpponentIndex(BoxerInfo opponent)
	{
		return 0;
	}

	public bool IsMatchDone()
	{
		return false;
	}

	public bool IsFinalDone()
	{
		return false;
	}

	public bool IsAllDone()
	{
		return false;
	}

	public void Fight(int playerIndex, int opponentIndex, int result, int playerKo, int opponentKo)
	{
	}

	public void FightFinals(int playerIndex, int opponentIndex, bool win, int playerKo, int opponentKo)
	{
	}

	public void LoopForPlayer(bool win)
	{
	}
}
