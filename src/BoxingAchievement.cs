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
	}
}
