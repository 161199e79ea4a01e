using System;
using System.Collections.Generic;
using Jalrinor.Excel.Json;

/// <summary>
/// A career's league: the player (index 0) against the career's boxers (1 to n, in fight order),
/// then the finals of the top four. Progress keeps "fought;settled;points;KOs;winners": the player's
/// league fights, the rounds whose other fights are settled, each one's points and KOs, and the
/// winners of semifinal 1st-4th, semifinal 2nd-3rd and the final (-1 until fought).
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
	public string[] boxers;
	public int[] points;
	public int[] kos;
	private int fought;
	private int settled;
	private int[] winners;

	public CareerManager(Career career)
	{
		this.career = career;
		boxers = career.Boxers.Split(',');
		Load();
	}

	private void Load()
	{
		fought = settled = 0;
		points = new int[boxers.Length + 1];
		kos = new int[boxers.Length + 1];
		winners = new int[] { -1, -1, -1 };
		if (string.IsNullOrEmpty(career.Progress)) {
			return;
		}
		string[] parts = career.Progress.Split(';');
		fought = int.Parse(parts[0]);
		settled = int.Parse(parts[1]);
		points = Ints(parts[2]);
		kos = Ints(parts[3]);
		winners = Ints(parts[4]);
	}

	private static int[] Ints(string text)
	{
		return Array.ConvertAll(text.Split(','), int.Parse);
	}

	private void Save()
	{
		career.Progress = fought + ";" + settled + ";" + string.Join(",", points) + ";" + string.Join(",", kos) + ";" + string.Join(",", winners);
	}

	public void Reset()
	{
		career.Progress = "";
		Load();
	}

	public int PlayerIndex()
	{
		return 0;
	}

	public int PlayerRank()
	{
		return Ranking().IndexOf(PlayerIndex()) + 1;
	}

	public string Name(int index)
	{
		return index == PlayerIndex() ? BoxingSqlite.GetInstance().GetPlayerInfo().Name : BoxingSqlite.GetInstance().GetBoxer(boxers[index - 1]).Name;
	}

	public int NextOpponentIndex(BoxerInfo opponent)
	{
		return Array.IndexOf(boxers, opponent.boxer.UID) + 1;
	}

	/// <summary>
	/// The one the player meets next: the league in order, then the semifinal and the final; -1 when done.
	/// </summary>
	public int NextOpponent()
	{
		if (!IsMatchDone()) {
			return fought + 1;
		}
		if (IsFinalDone()) {
			return -1;
		}
		int[] pair = Semifinal(PlayerSemifinal());
		if (winners[PlayerSemifinal()] < 0) {
			return pair[0] == PlayerIndex() ? pair[1] : pair[0];
		}
		return winners[1 - PlayerSemifinal()];
	}

	/// <summary>
	/// Everyone by points, then KOs.
	/// </summary>
	public List<int> Standings()
	{
		List<int> order = new List<int>();
		for (int i = 0; i < points.Length; i++) {
			order.Add(i);
		}
		order.Sort((a, b) => points[a] != points[b] ? points[b] - points[a] : kos[a] != kos[b] ? kos[b] - kos[a] : a - b);
		return order;
	}

	/// <summary>
	/// The final places once the final is fought (its winner, its loser, then the standings), else the standings.
	/// </summary>
	public List<int> Ranking()
	{
		List<int> order = Standings();
		if (winners[2] < 0) {
			return order;
		}
		List<int> ranking = new List<int> { winners[2], winners[2] == winners[0] ? winners[1] : winners[0] };
		foreach (int i in order) {
			if (!ranking.Contains(i)) {
				ranking.Add(i);
			}
		}
		return ranking;
	}

	private int[] Semifinal(int semifinal)
	{
		List<int> order = Standings();
		return semifinal == 0 ? new int[] { order[0], order[3] } : new int[] { order[1], order[2] };
	}

	private int PlayerSemifinal()
	{
		int seed = Standings().IndexOf(PlayerIndex());
		return seed == 0 || seed == 3 ? 0 : 1;
	}

	public bool IsMatchDone()
	{
		return fought >= boxers.Length;
	}

	public bool IsFinalDone()
	{
		return IsMatchDone() && (winners[2] >= 0 || Standings().IndexOf(PlayerIndex()) > 3);
	}

	public bool IsAllDone()
	{
		return IsMatchDone() && IsFinalDone();
	}

	public void Fight(int playerIndex, int opponentIndex, int result, int playerKo, int opponentKo)
	{
		Record(playerIndex, opponentIndex, result, playerKo, opponentKo);
		fought++;
		Save();
	}

	private void Record(int a, int b, int result, int aKo, int bKo)
	{
		points[a] += result == 1 ? GlobalHelper.CareerWinPoints : result == 3 ? GlobalHelper.CareerDrawPoints : 0;
		points[b] += result == 2 ? GlobalHelper.CareerWinPoints : result == 3 ? GlobalHelper.CareerDrawPoints : 0;
		kos[a] += aKo;
		kos[b] += bKo;
	}

	public void FightFinals(int playerIndex, int opponentIndex, bool win, int playerKo, int opponentKo)
	{
		int semifinal = PlayerSemifinal();
		winners[winners[semifinal] < 0 ? semifinal : 2] = win ? playerIndex : opponentIndex;
		Save();
	}

	/// <summary>
	/// Settles the other boxers' fights of the round the player has just fought: in the league the
	/// round's other pairs, in the finals the other semifinal and, once the player is out, the final.
	/// </summary>
	public void LoopForPlayer(bool win)
	{
		if (settled < fought) {
			int n = boxers.Length;
			int opponent = settled + 1;
			for (int k = 1; k <= (n - 1) / 2; k++) {
				int a = (opponent - 1 - k + n) % n + 1;
				int b = (opponent - 1 + k) % n + 1;
				int sa = Strength(a);
				int sb = Strength(b);
				Record(a, b, sa > sb ? 1 : sa < sb ? 2 : 3, 0, 0);
			}
			settled++;
		} else if (IsMatchDone() && !IsFinalDone()) {
			int other = 1 - PlayerSemifinal();
			if (winners[other] < 0) {
				winners[other] = Stronger(Semifinal(other)[0], Semifinal(other)[1]);
			}
			if (!win) {
				winners[2] = Stronger(winners[0], winners[1]);
			}
		}
		Save();
	}

	private int Stronger(int a, int b)
	{
		return Strength(b) > Strength(a) ? b : a;
	}

	private int Strength(int index)
	{
		Boxer boxer = BoxingSqlite.GetInstance().GetBoxer(boxers[index - 1]);
		return boxer.Power + boxer.Speed + boxer.Stamina + boxer.Defense + boxer.Technique + boxer.Health;
	}
}
