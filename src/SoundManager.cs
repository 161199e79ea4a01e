using Jalrinor.Cs;
using Jalrinor.Res;
using UnityEngine;

/// <summary>
/// Sound effects and music: each clip plays from its own AudioSource, on a child named after it of
/// the SoundManager object kept across levels, while the player's soundOn or musicOn allows it.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	public const string MUSIC = "music_main";

	private GameObject root;

	private AudioSource Source(string name)
	{
		if (root == null) {
			root = new GameObject("SoundManager");
			Object.DontDestroyOnLoad(root);
		}
		AudioSource source = root.transform.Find(name).gameObject.GetComponent<AudioSource>();
		if (source.clip == null) {
			source.clip = ResManager.Load<AudioClip>("Sounds/" + name);
		}
		return source;
	}

	public void PlayEffect(string name)
	{
		if (BoxingPref.GetInstance().soundOn) {
			Source(name).Play();
		}
	}

	public void StopEffect(string name)
	{
		Source(name).Stop();
	}

	/// <summary>
	/// Starts the music unless it plays already, or stops it when musicOn is off.
	/// </summary>
	public void CheckAndPlay()
	{
		AudioSource music = Source(MUSIC);
		music.loop = true;
		if (!BoxingPref.GetInstance().musicOn) {
			music.Stop();
		} else if (!music.isPlaying) {
			music.Play();
		}
	}
}
