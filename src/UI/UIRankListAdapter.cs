using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rank list: one row label (rank1, rank2 ...) for each one in the career, in rank order.
/// </summary>
public class UIRankListAdapter : MonoBehaviour
{
	public void Show(CareerManager career)
	{
		List<int> ranking = career.Ranking();
		for (int i = 0; i < ranking.Count; i++) {
			int index = ranking[i];
			GameObjectPool.GetInstance().FindComponent<UILabel>("rank" + (i + 1)).text = (i + 1) + ". " + career.Name(index)
				+ "  " + career.points[index] + " pts  " + career.kos[index] + " KO";
		}
	}

	/// <summary>
	/// The bucks of the career's Rewards for the player's final rank; none below the last rewarded rank.
	/// </summary>
	public static int GetCareerReward(CareerManager career)
	{
		string[] rewards = career.career.Rewards.Split(',');
		int rank = career.PlayerRank();
		return rank <= rewards.Length ? int.Parse(rewards[rank - 1]) : 0;
	}
}
