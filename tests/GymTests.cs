/*
 * Drives the gym scene. StartGym stores a BoxingGymSceneParam under "BoxingGym" and then loads
 * that level, so the gym opens with the chosen exercise. The helpers read the running exercise
 * from the ExerciseAdapter on "_UI" and the tap count from the gym_count label. Finish waits out
 * the whole GlobalHelper.GymExerciseTime so that the exercise ends. Each test uses a fresh data
 * folder from GameTest, so stats such as Power and Stamina are checked against the seeded boxer
 * "B01".
 */
using Jalrinor.Cs;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

public class GymTests : GameTest
{
	// From the main menu into the gym with the exercise the gym menu chose.
	void StartGym(GymExercise.ExerciseType type)
	{
		Start();
		BoxingGymSceneParam param = new BoxingGymSceneParam();
		param.exerciseType = type;
		// The param goes in before LoadLevel. The checks that Squat is shown and Sandbag is not
		// depend on it being in place when the scene starts.
		SceneManager.GetInstance().SetSceneParams("BoxingGym", param);
		Host.LoadLevel("BoxingGym");
		// One second of host time lets the scene's start-up run before anything is asserted.
		Host.Wait(1);
	}

	static GymExercise Exercise()
	{
		return Find<ExerciseAdapter>("_UI").gymExercise;
	}

	static string Count()
	{
		return Find<UILabel>("gym_count").text;
	}

	void Finish()
	{
		// Sent as a "wait N" command line with the length of one exercise. Afterwards the exercise
		// is disabled and gym_time reads "0".
		Run("wait " + GlobalHelper.GymExerciseTime);
	}

	[Fact]
	public void GymStartsTheChosenExerciseAndHelpShowsItsGuide()
	{
		StartGym(GymExercise.ExerciseType.Squat);
		Assert.Equal("Gym", Game.Screen());
		// The exercise must be the chosen type and already enabled when the scene opens, with no
		// tap needed to start it.
		Assert.True(Exercise() is GymSquat && Exercise().Enable);
		Assert.True(Shown("Squat"));
		Assert.False(Shown("Sandbag"));
		Assert.False(Shown("btn_gym_next"));
		Run("tap help_gym");
		Assert.Equal("GymPauseGuide", Game.Popup());
		Assert.True(Shown("deepsquatguide"));
		Assert.False(Shown("sandbagguide"));
		Run("back");
		// Back closes the guide popup and stays on the Gym screen. Without a popup, back opens the
		// pause instead, as the next tests show.
		Assert.False(Shown("gymtutorialpanel"));
		Assert.Equal("", Game.Popup());
		Assert.Equal("Gym", Game.Screen());
	}

	[Fact]
	public void TheExerciseCountsTapsAndTheirPointsRaisePower()
	{
		StartGym(GymExercise.ExerciseType.Sandbag);
		// Direct screen taps while the exercise runs. Each one counts once, which gives the 25
		// checked below.
		for (int i = 0; i < 25; i++) Host.TapScreen();
		Finish();
		Assert.False(Exercise().Enable);
		Assert.Equal("25", Count());
		Assert.Equal("0", Find<UILabel>("gym_time").text);
		Assert.True(Shown("btn_gym_next"));
		// From a fresh database, 25 sandbag taps leave the player's boxer with Power 12.
		Assert.Equal(12, BoxingSqlite.GetInstance().GetBoxer("B01").Power);
		// A tap after the exercise ends must not change the count.
		Run("screentap");
		Assert.Equal("25", Count());
	}

	[Fact]
	public void PauseStopsTimeAndContinueResumesHalfASecondLater()
	{
		StartGym(GymExercise.ExerciseType.ReflexBag);
		Run("tap pause_gym");
		Assert.Equal("GymPause", Game.Screen());
		// Pausing sets timeScale to 0. The "wait 5" below then leaves gym_time unchanged, and taps
		// are not counted.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("pausedpanel"));
		// The pause also shows a banner ad, which is checked through the host's call log.
		Assert.True(Logged("Adunion4Unity.ShowBanner 8"));
		string time = Find<UILabel>("gym_time").text;
		Run("wait 5", "screentap");
		Assert.Equal(time, Find<UILabel>("gym_time").text);
		Assert.Equal("0", Count());
		// Continue does not resume at once. A tap 0.3 s later is ignored, and one at 0.8 s counts,
		// which matches the half-second delay.
		Game.Tap("btn_gym_pp_continue");
		Host.Wait(0.3f);
		Host.TapScreen();
		Assert.Equal("0", Count());
		Host.Wait(0.5f);
		Host.TapScreen();
		Assert.Equal("1", Count());
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("pausedpanel"));
		Assert.Equal("Gym", Game.Screen());
	}

	[Fact]
	public void BackAndNativePauseOpenThePauseAndHomeGoesToTheMainMenu()
	{
		StartGym(GymExercise.ExerciseType.Sandbag);
		Run("back");
		Assert.Equal("GymPause", Game.Screen());
		// A second back leaves the pause and restores timeScale to 1.
		Run("back");
		Assert.Equal("Gym", Game.Screen());
		Assert.Equal(1, Time.timeScale);
		// "native pause" is the platform's app pause. It opens the same GymPause screen.
		Run("native pause");
		Assert.Equal("GymPause", Game.Screen());
		Run("tap btn_gym_pp_home");
		Assert.Equal("BoxingMainMenu", Application.loadedLevelName);
		// Leaving through Home must restore timeScale, or the main menu would stay frozen.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheSquatCountsTapsOnceAndStopsThemInThePause()
	{
		StartGym(GymExercise.ExerciseType.Squat);
		Run("screentap");
		Assert.Equal("1", Count());
		Run("tap pause_gym", "screentap");
		// In the pause, QuickTap stops running, so the squat tap is not counted.
		Assert.False(Exercise().GetComponent<QuickTap>().isRunning);
		Assert.Equal("1", Count());
		Run("tap btn_gym_pp_continue", "screentap");
		Assert.Equal("2", Count());
		Finish();
		// Two squat taps from a fresh database raise Stamina to 10.
		Assert.Equal(10, BoxingSqlite.GetInstance().GetBoxer("B01").Stamina);
		Run("screentap");
		Assert.Equal("2", Count());
	}

	[Fact]
	public void MusicAndSoundSwitchInThePause()
	{
		StartGym(GymExercise.ExerciseType.Sandbag);
		Run("tap pause_gym", "tap bg103gym");
		Assert.False(BoxingPref.GetInstance().musicOn);
		Assert.Equal("toggle_off", Find<UISprite>("MusicToggle").spriteName);
		Assert.False(Find<AudioSource>(SoundManager.MUSIC).isPlaying);
		// After these two taps music is on again and sound is off.
		Run("tap bg104gym", "tap bg101gym");
		Assert.True(BoxingPref.GetInstance().musicOn);
		Assert.False(BoxingPref.GetInstance().soundOn);
	}

	[Fact]
	public void GymRestartResumesThePausedExerciseAndHidesThePanel()
	{
		StartGym(GymExercise.ExerciseType.Sandbag);
		Run("tap pause_gym");
		// GymRestart is executed through the Commander directly rather than by a tap. It must
		// resume counting and hide the pause panel.
		SingletonScript<Commander>.GetInstance().Execute(new GymRestart());
		Host.TapScreen();
		Assert.Equal("1", Count());
		Assert.False(Shown("pausedpanel"));
	}

	[Fact]
	public void NextFirstShowsTheNotificationGuideWhoseButtonTurnsThemOn()
	{
		StartGym(GymExercise.ExerciseType.Sandbag);
		Finish();
		// The first Next after an exercise shows the notification guide. Its button sets the
		// "notificationOn" pref to 1 and goes on to BoxingBoxer.
		Run("tap btn_gym_next");
		Assert.Equal("NotificationGuide", Game.Popup());
		Assert.True(Shown("notificationpanel"));
		Run("tap btn_notificationguide");
		Assert.Equal(1, PlayerPrefs.GetInt("notificationOn", 0));
		Assert.Equal("BoxingBoxer", Application.loadedLevelName);
	}

	[Fact]
	public void ClosingTheGuideLeavesNotificationsOffAndLaterNextGoesStraightOn()
	{
		StartGym(GymExercise.ExerciseType.Sandbag);
		Finish();
		// Closing the guide leaves the pref at 0. Next still goes to BoxingBoxer.
		Run("tap btn_gym_next", "tap close_notificationguide");
		Assert.Equal(0, PlayerPrefs.GetInt("notificationOn", 0));
		Assert.Equal("BoxingBoxer", Application.loadedLevelName);
		Host.LoadLevel("BoxingGym");
		Finish();
		// The guide is not shown again, so Next leads straight to BoxingBoxer.
		Run("tap btn_gym_next");
		Assert.Equal("BoxingBoxer", Application.loadedLevelName);
	}
}
