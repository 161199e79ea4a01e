/// <summary>
/// The deep squat: its hits are the taps its QuickTap counts while it runs, to the sound of
/// breathing.
/// </summary>
public class GymSquat : GymExercise
{
	public override void StartExercise()
	{
		base.StartExercise();
		GetComponent<QuickTap>().isRunning = true;
		SoundManager.GetInstance().PlayEffect("fx_breath");
	}

	protected override void End()
	{
		base.End();
		GetComponent<QuickTap>().isRunning = false;
		SoundManager.GetInstance().StopEffect("fx_breath");
	}

	protected override void OnTap(TapGesture gesture)
	{
	}
}
