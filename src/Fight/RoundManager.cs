using System.Collections.Generic;
using Jalrinor.Boxing.Model;
using Jalrinor.Cs;

/// <summary>
/// The fight's rounds, their stats and the referees' cards.
/// </summary>
public class RoundManager : Singleton<RoundManager>
{
	public int CurrentRound;
	public List<RoundStats> FinalStats = new List<RoundStats>();
	public List<Referee> Referees = new List<Referee>();
	public RoundStats.Result finalResult;
}
