public static partial class SceneTable
{
	// The boxers, the game with its states, the round clock, the cameras, the clinch and the tutorial's
	// AIGameManager (off until the tutorial fight starts it).
	static void BoxingPlaying_Fight()
	{
		// The same two controllers go to BoxingGameInfo and to AIGameManager below, so both refer
		// to one pair of boxers.
		BoxerController player1 = Add<BoxerController>("player1");
		BoxerController player2 = Add<BoxerController>("player2");
		Add<BoxingGameInfo>("_Game", info =>
		{
			info.player1BoxerController = player1;
			info.player2BoxerController = player2;
		});
		Add<GameManager>("_Game", manager =>
		{
			// These Add calls run inside GameManager's inspector and make RoundRestState and
			// ShowTimePlayer2State as root objects of their own.
			manager.roundRestState = Add<RoundRestState>("RoundRestState");
			manager.showTimePlayer2State = Add<ShowTimePlayer2State>("ShowTimePlayer2State");
			manager.roundCamera = Obj("round_camera");
		});
		// Obj finds the ShowTimePlayer2State object made above, so the tap recognizer sits on the
		// same object as the state.
		Add<TapRecognizer>("ShowTimePlayer2State");
		// The fightpanel root is made here. BoxingPlaying_Panels sorts after this method by name,
		// so it finds this root rather than making another.
		Add<Timer>("_TimerGame", timer => timer.label = Add<UILabel>("fightpanel/clock"));
		Add<Tracer>("playing_camera_holder");
		Add<CameraShake>("playing_camera_holder/playing_camera");
		Add<LookAt>("playing_camera_holder/playing_camera", look => look.enabled = false);
		Add<BoxerClinch>("BoxerClinch");
		Add<AIGameManager>("AIGameManager", ai =>
		{
			ai.player1 = player1;
			ai.player2 = player2;
		});
		// Add has already run the inspector and set the fields, so the object is wired before it
		// is turned off.
		Obj("AIGameManager").active = false;
	}

	// The fight panel, the pause panel and the round stats with the rest's prompt.
	static void BoxingPlaying_Panels()
	{
		foreach (string label in new[] { "fight_player1", "fight_player2", "fight_round" }) Add<UILabel>("fightpanel/" + label);
		Obj("fightpanel/pause_playing");
		Obj("fightpanel/pause_bg");
		foreach (string button in new[] { "btn_continue_playing", "btn_home_playing", "btn_restart_playing", "bg101playing", "bg102playing", "bg103playing", "bg104playing", "MusicToggle", "SoundToggle" })
			Obj("pausedpanel/" + button);
		foreach (string label in new[] { "rs_round", "rs_punches1", "rs_punches2", "rs_hits1", "rs_hits2", "rs_knockdowns1", "rs_knockdowns2" })
			Add<UILabel>("roundstatspanel/" + label);
		// The rest prompt is the only label in this method given a starting text.
		Add<UILabel>("roundstatspanel/rest_continue", label => label.text = "Tap to continue");
		foreach (string panel in new[] { "fightpanel", "pausedpanel", "roundstatspanel" }) Obj(panel).active = false;
	}
}
