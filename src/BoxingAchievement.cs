using Jalrinor.Cs;
using UnityEngine;

namespace Jalrinor.Boxing.Achievements
{
	/// <summary>
	/// Achievement counters, kept in PlayerPrefs: careers won, one counter a career, and the coins
	/// earned in fights.
	/// </summary>
	public class BoxingAchievement : Singleton<BoxingAchievement>
	{
		public int career1 { get { return PlayerPrefs.GetInt("career1"); } set { PlayerPrefs.SetInt("career1", value); } }
		public int career2 { get { return PlayerPrefs.GetInt("career2"); } set { PlayerPrefs.SetInt("career2", value); } }
		public int career3 { get { return PlayerPrefs.GetInt("career3"); } set { PlayerPrefs.SetInt("career3", value); } }
		public int career4 { get { return PlayerPrefs.GetInt("career4"); } set { PlayerPrefs.SetInt("career4", value); } }
		public int career5 { get { return PlayerPrefs.GetInt("career5"); } set { PlayerPrefs.SetInt("career5", value); } }
		public int freeCoins { get { return PlayerPrefs.GetInt("freeCoins"); } set { PlayerPrefs.SetInt("freeCoins", value); } }

		// Each counter is reached at its goal: a career won once; 1000 coins earned in fights.
		public static readonly int[] Goals = { 1, 1, 1, 1, 1, 1000 };

		public int[] Counters()
		{
			return new int[] { career1, career2, career3, career4, career5, freeCoins };
		}
	}
}
