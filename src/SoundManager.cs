using Jalrinor.Cs;

/// <summary>
/// Sound effects and music.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	public void PlayEffect(string name)
	{
	}

	public void StopEffect(string name)
	{
	}

	public void CheckAndPlay()
	{
	}
}
