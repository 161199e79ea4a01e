/*
 * Pause screen for a gym exercise. Taking over sets timeScale to 0, animates the pause dialog in
 * and pauses the current exercise. For squats it also stops tap input and the breath sound, then
 * shows a banner. Being suppressed reverses these steps and resumes the exercise after a 0.5
 * delay. Usurped and Suppress are empty, so timeScale returns to 1 only through Suppressed.
 */
using UnityEngine;
using Jalrinor.Cs;

public class GymPauseCharac : BoxingUIDominator
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.GymPause;
	}
	
	public override string GoName()
	{
		return "UI_GymPause_Camera";
	}
	
	public override string PanelName() 
	{
		return "pausedpanel";
	}
	
	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info) 
	{ 
        // Scaled time stays frozen for the whole game until Suppressed sets it back to 1.
        Time.timeScale = 0;
        BoxingUIEpic.RunUICommand(GoName(), "dialogIn", OnShowState);
        // The exercise is looked up again on each call from the ExerciseAdapter on the pooled
        // "_UI" object.
        GymExercise exercise = goPool.FindComponent<ExerciseAdapter>("_UI").gymExercise;
        exercise.PauseExercise();
        // Squats also get QuickTap stopped and the breath sound stopped; other exercise types only
        // get PauseExercise.
        if (exercise is GymSquat)
        {
            exercise.GetComponent<QuickTap>().isRunning = false;
            SoundManager.GetInstance().StopEffect("fx_breath");
        }
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
        Adunion4Unity.Instance.ShowBanner("8");
	}
	
    public override void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info)
    {
        // Time is restored before the out animation and the resume are started.
        Time.timeScale = 1;
        BoxingUIEpic.RunUICommand(GoName(), "dialogOut", OnHideState);

        GymExercise exercise = goPool.FindComponent<ExerciseAdapter>("_UI").gymExercise;
        // The exercise captured here resumes after the 0.5 delay, while the squat input and breath
        // sound below restart immediately.
        Handler.GetInstance().HandleDelay((Handler.Message message) =>
        {
            exercise.ContinueExercise();
        }, 0.5f);
        if (exercise is GymSquat)
        {
            exercise.GetComponent<QuickTap>().isRunning = true;
            SoundManager.GetInstance().PlayEffect("fx_breath");
        }
        Platform.HideFeatureview();
	}
	
    /// <summary>
    /// Empty, so being replaced by another screen leaves time scale, the dialog and the exercise as
    /// they are.
    /// </summary>
    public override void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info)
    {
		
	}
	
	public override void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info) 
    {
		
	}

    /// <summary>
    /// Replaces the base popup step. The paused panel is activated directly, and both toggles are
    /// set from BoxingPref's stored music and sound flags.
    /// </summary>
    public override void OnShowState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.ShowComplete:
                goPool.Find("pausedpanel").SetActiveRecursively(true);
                goPool.FindComponent<UIBoxingToggle>("MusicToggle").SetState(BoxingPref.GetInstance().musicOn);
                goPool.FindComponent<UIBoxingToggle>("SoundToggle").SetState(BoxingPref.GetInstance().soundOn);
                break;
        }
    }

    /// <summary>
    /// Deactivates the paused panel directly instead of calling HidePopup.
    /// </summary>
    public override void OnHideState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.HideComplete:
                goPool.Find("pausedpanel").SetActiveRecursively(false);
                break;
        }
    }
}
