/*
 * Keeps the player's settings, tutorial flags and energy in PlayerPrefs, each under its property's
 * own name and with a default for a new player. The bool properties go through Get and Set, whose
 * CallerMemberName parameter supplies the property name as the key. The int and float properties
 * spell their keys out. DecreaseEnergy works through the energyCurrent property, so each spend
 * goes straight to PlayerPrefs.
 */
using System.Runtime.CompilerServices;
using Jalrinor.Cs;
using UnityEngine;

/// <summary>
/// The player's settings and progress flags, each kept in PlayerPrefs under its own name, with the
/// value a new player starts from.
/// </summary>
public class BoxingPref : Singleton<BoxingPref>
{
	public bool tutorialProfile { get { return Get(false); } set { Set(value); } }
	public bool tutorialReward { get { return Get(false); } set { Set(value); } }
	public bool tutorialPlaying { get { return Get(false); } set { Set(value); } }
	public bool tutorialGymMain { get { return Get(false); } set { Set(value); } }
	public bool tutorialNotification { get { return Get(false); } set { Set(value); } }
	public bool tutorialRate { get { return Get(false); } set { Set(value); } }
	public bool gymOnce { get { return Get(false); } set { Set(value); } }
	public bool playedOnce { get { return Get(false); } set { Set(value); } }
	/// <summary>
	/// skillLocked is one of three flags, with musicOn and soundOn, that default to true.
	/// </summary>
	public bool skillLocked { get { return Get(true); } set { Set(value); } }
	public bool energyOn { get { return Get(false); } set { Set(value); } }
	public bool energyOpened { get { return Get(false); } set { Set(value); } }
	public bool musicOn { get { return Get(true); } set { Set(value); } }
	public bool soundOn { get { return Get(true); } set { Set(value); } }
	public int playedCount { get { return PlayerPrefs.GetInt("playedCount", 0); } set { PlayerPrefs.SetInt("playedCount", value); } }
	public int energyCurrent { get { return PlayerPrefs.GetInt("energyCurrent", 5); } set { PlayerPrefs.SetInt("energyCurrent", value); } }
	public int energyMax { get { return PlayerPrefs.GetInt("energyMax", 5); } set { PlayerPrefs.SetInt("energyMax", value); } }
	public float coefPlayReward { get { return PlayerPrefs.GetFloat("coefPlayReward", 1f); } set { PlayerPrefs.SetFloat("coefPlayReward", value); } }

	/// <summary>
	/// Spends one energy; false, spending nothing, when there is none.
	/// </summary>
	public static bool DecreaseEnergy()
	{
		BoxingPref pref = GetInstance();
		if (pref.energyCurrent <= 0) {
			return false;
		}
		// Reads and then writes through the property, so 5 becomes 4 under energyCurrent. At 0 or
		// below, the method returns before anything is written.
		pref.energyCurrent--;
		return true;
	}

	private static bool Get(bool defaultValue, [CallerMemberName] string key = null)
	{
		// Bools are stored as 1 or 0, and any nonzero int reads as true. The key is the property
		// name, so renaming a property changes its key.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
	}

	private static void Set(bool value, [CallerMemberName] string key = null)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}
