using System.Collections.Generic;
using Jalrinor.Boxing.Model;
using Jalrinor.Cs;

/// <summary>
/// The fight's rounds, their stats and the referees' cards. CurrentRound counts from 0.
/// </summary>
public class RoundManager : Singleton<RoundManager>
{
	public int RoundCount;
	public float RoundTime;
	public int CurrentRound;
	public List<RoundStats> FinalStats = new List<RoundStats>();
	public List<Referee> Referees = new List<Referee>();
	public RoundStats.Result finalResult;

	/// <summary>
	/// A new fight: round 0 with empty stats and three blank cards. The lists are new, so a finished
	/// fight's lists handed to the final stats stay as they were.
	/// </summary>
	public void Init(int roundCount, float roundTime, string player1Name, string player2Name)
	{
		RoundCount = roundCount;
		RoundTime = roundTime;
		CurrentRound = 0;
		FinalStats = new List<RoundStats>();
		FinalStats.Add(new RoundStats());
		Referees = new List<Referee>();
		for (int i = 1; i <= 3; i++) {
			Referees.Add(new Referee("Referee " + i, player1Name, player2Name));
		}
		finalResult = RoundStats.Result.DECISION;
	}

	public RoundStats Current()
	{
		return FinalStats[CurrentRound];
	}

	public void NextRound()
	{
		CurrentRound++;
		FinalStats.Add(new RoundStats());
	}

	/// <summary>
	/// Every referee scores the round; true while rounds are left.
	/// </summary>
	public bool RoundOver()
	{
		foreach (Referee referee in Referees) {
			referee.Score(CurrentRound, Current());
		}
		return CurrentRound + 1 < RoundCount;
	}
}
